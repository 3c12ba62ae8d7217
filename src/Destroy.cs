using UnityEngine;

public class Destroy : MonoBehaviour {
    private Animator anim;
    private int webHitHash = Animator.StringToHash("Webhit");
	
	/// <summary>
	/// The animator may start disabled; enable it first so the Webhit trigger can play.
	/// </summary>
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
