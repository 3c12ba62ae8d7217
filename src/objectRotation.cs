/*
 * Rotates each collider that enters this trigger once about its local up axis. Top and bottom
 * pieces give a fixed large turn, and any other piece gives a random-sized turn in a random
 * direction.
 */
using UnityEngine;

public class objectRotation : MonoBehaviour {
    public bool isTop;
    public bool isBottom;
    public float moveSpeed = 10f;
    public float turnSpeedMax = 50f;
    public float turnSpeedMin = 10f;
    private float turnSpeed = 10f;

    void OnTriggerEnter(Collider coll)
    {
        turnSpeed = Random.Range(turnSpeedMin, turnSpeedMax);
        // Integer Range excludes its maximum, so direction is 1 or 2.
        int direction = Random.Range(1, 3);

        if (isTop)
        {
            // With the default 50, the turn is 200 degrees.
            coll.transform.Rotate(Vector3.up, 4 * turnSpeedMax);
        }
        else if (isBottom)
        {
            coll.transform.Rotate(Vector3.up, -4 * turnSpeedMax);
        }
        else
        {
            if (direction == 1)
            {
                coll.transform.Rotate(Vector3.up, turnSpeed);
            }
            else if (direction == 2)
            {
                coll.transform.Rotate(Vector3.up, -turnSpeed);
            }
        }
    }
}
