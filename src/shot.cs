/*
 * On each Fire1 press, plays the shot animation and spawns a rocket at the barrel end, pushed by a
 * force taken from the mouse's screen position.
 */
using UnityEngine;

public class shot : MonoBehaviour {
    public Rigidbody2D rocketPrefab;
    public Transform barrelEnd;
    private Animator anim;
    public float xDestance= 157.0f;
    private int shotHash = Animator.StringToHash("Shot");

	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Fire1"))
        {
            anim.SetBool("isShot", true);
            anim.SetTrigger(shotHash);
            Rigidbody2D rocketInstance;
            rocketInstance = Instantiate(rocketPrefab, barrelEnd.position, barrelEnd.rotation) as Rigidbody2D;
            Debug.Log("x: " + (Input.mousePosition.x-xDestance) + " y: " + Input.mousePosition.y + " z: " + Input.mousePosition.z);
            // Screen pixels become the force: a click at (200, 100) with the default 157 pushes by
            // (43, 100).
            rocketInstance.rigidbody2D.AddForce(new Vector2(Input.mousePosition.x-xDestance, Input.mousePosition.y)
);
        }
	}
}
