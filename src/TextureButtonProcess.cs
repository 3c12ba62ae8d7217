/*
 * Drives the menu screens: on a mouse press the click is raycast from the camera, and the name of
 * the collider hit picks the action, which loads the play or start level, quits, shows the score
 * board or starts the tutorial. hideButtons turns off the renderer and collider of the four main
 * buttons, so they vanish and later raycasts pass them by. While isTutorial is set, OnGUI draws
 * one slide of imageArray per frame, moves to the next on a click anywhere, and loads the start
 * level after the third.
 */
using UnityEngine;

public class TextureButtonProcess : MonoBehaviour {
	
	public Transform selected;
	public Texture[] imageArray;
	public int currentImage;
	public Rect imageRect, buttonRect;
	public bool isTutorial = false;
	
	// Use this for initialization
	public virtual void Start () {
		currentImage = 0;
		// Covering the whole screen lets the tutorial slide and its unstyled button take a click
		// anywhere.
		imageRect = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetMouseButtonDown (0)){
			//var Ray is new
			var mouseClick = camera.ScreenPointToRay(Input.mousePosition);
			//  var hit is new
			var hit = new RaycastHit();
			if (Physics.Raycast (mouseClick, out hit)) {
				selected = hit.transform;
				
				if (hit.collider.gameObject.name == "button_Start") {
					Application.LoadLevel("SpiderPlay");
				}

				if (hit.collider.gameObject.name == "button_exit") {
					Application.Quit();
				}
				
				if(hit.collider.gameObject.name == "button_Score"){
					//displays objects
					GameObject.Find("BestScore").guiText.enabled = true;
					GameObject.Find("button_back").renderer.enabled = true;
					GameObject.Find("ScoreBoard").renderer.enabled = true;
					
					hideButtons();
				}

				if (hit.collider.gameObject.name == "button_replay") {
					// Only a non-trigger collider loads the level; with isTrigger set the click
					// does nothing.
					if (!hit.collider.isTrigger)
						Application.LoadLevel("SpiderPlay");
				}
				/*goes back to starting screen*/
				else if (hit.collider.gameObject.name == "button_back") {
					if (!hit.collider.isTrigger)
						Application.LoadLevel("SpiderStart");
				}
				else if (hit.collider.gameObject.name == "button_tutorial") {
					isTutorial = true;
					
					hideButtons();
				}//end tutorial button
			}//ends raycast
		}
	}
	
	/* method to remove main buttons when there must be other stuff displayed*/
	public virtual void hideButtons(){
		GameObject.Find("button_exit").renderer.enabled = false;
		GameObject.Find("button_exit").collider.enabled = false;
		
		GameObject.Find("button_Start").renderer.enabled = false;
		GameObject.Find("button_Start").collider.enabled = false;
		
		GameObject.Find("button_Score").renderer.enabled = false;
		GameObject.Find("button_Score").collider.enabled = false;
		
		GameObject.Find("button_tutorial").renderer.enabled = false;
		GameObject.Find("button_tutorial").collider.enabled = false;
	}
	
	public virtual void OnGUI(){
		if(isTutorial){
			// The fixed 3 means imageArray needs at least three textures, and any beyond the third
			// are never shown.
			if(currentImage < 3){
				GUI.DrawTexture(imageRect, imageArray[currentImage], ScaleMode.StretchToFill, true, 1);
				if(GUI.Button (imageRect, string.Empty, new GUIStyle())){
						currentImage++;		
				}
			}
			else
				Application.LoadLevel("SpiderStart");
		}
	}
}
