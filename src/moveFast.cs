/*
 * Slides the object along its local negative forward axis each frame until a bullet hits it, while
 * game-over or pause freezes its animation and physics.
 */
using UnityEngine;

public class moveFast : MonoBehaviour {
    private Animator anim;

    public float moveSpeed = 10;
    public float turnSpeed = 50;

    private bool isMove = true;

	void Start () {
        anim = GetComponent<Animator>();
    }
	
	void Update () {
        if (Score.Instance.isGameOVer || Score.Instance.isGamePause) {
            anim.enabled = false;
            gameObject.rigidbody.isKinematic = true;  //开启运动学，防止由于没有刚体而掉到地面下面去
        }
        else if (isMove) {
            gameObject.rigidbody.isKinematic = false;
            transform.Translate(-Vector3.forward * moveSpeed * Time.deltaTime);
            anim.enabled = true;
        }
    }

    void OnCollisionEnter(Collision coll) {
        // Matching the instantiated clone's name means only that bullet prefab stops movement, and
        // nothing here sets isMove back.
        if (coll.gameObject.name == "MeshBullet(Clone)") {
            isMove = false;
        }
    }
}
