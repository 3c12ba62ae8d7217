/*
 * Removes the object two seconds after a scheduling call and, on any collision, enables its
 * animator and fires the hit trigger.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
    private Animator anim;
    private int webHitHash = Animator.StringToHash("Webhit");
	
	void Start () {
        anim = GetComponent<Animator>();
    }
	
	void Update () {
        Object.Destroy(gameObject, 2);
    }

    void OnCollisionEnter(Collision coll) {
        anim.enabled = true;
        anim.SetTrigger(webHitHash);
    }
}
