/*
 * Steps a scope zoom through four levels with an on-screen button and eases Camera.main's field of
 * view toward the current level every frame. zoom_Counter is the shared state: the button writes
 * it, Update maps it to a target angle, and OnGUI uses it to show targetAim and hide the gun and
 * targetPosition while zoomed. Start must have found all three objects before OnGUI runs.
 */
using UnityEngine;

[System.Serializable]
public class CameraZooming_Script : MonoBehaviour
{
public  Camera targetCam;


GameObject gun;
GameObject targetAim;
GameObject targetPosition;

public int zoom_Counter;
public GUISkin cameraZoomSkin;
string text;
public GUIStyle labelFont;
/// <summary>
/// GUI rects are laid out for a 2048x1536 screen and scaled to the real screen through GUI.matrix.
/// </summary>
float originalWidth=2048;
float originalHeight=1536;
private Vector3 scale;

	// Use this for initialization

	public Texture zoomTarget;
	public virtual void  Start (){
	gun = GameObject.FindGameObjectWithTag("gun");
	targetAim = GameObject.Find("targetAim");
	targetPosition = GameObject.Find("targetPostion");
	Debug.Log("fdaefjlak;fjlkda"+targetPosition);
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	// Levels 0 to 3 aim for 50, 30, 22 and 12 degrees; Lerp by deltaTime*5 closes about a twelfth
	// of the gap per frame at 60 fps, and any other value leaves the angle unchanged.
	if (zoom_Counter == 0) 
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,50,Time.deltaTime*5);
		else if (zoom_Counter == 1)
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,30,Time.deltaTime*5);
		else if (zoom_Counter == 2)
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,22,Time.deltaTime*5);
		else if (zoom_Counter == 3)
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,12,Time.deltaTime*5);
			
	}
	
		public virtual void  OnGUI (){
		 if(zoom_Counter > 0)
	       {
           targetAim.GetComponent<Renderer>().enabled = true;
           targetPosition.GetComponent<Renderer>().enabled = false;
           gun.GetComponent<Renderer>().enabled = false;
	       }
	       else
	       {
           targetPosition.GetComponent<Renderer>().enabled = true;
           targetAim.GetComponent<Renderer>().enabled = false;
           gun.GetComponent<Renderer>().enabled = true;
	       }
		
		 // On a 1024x768 screen both factors are 0.5, so the 200-pixel button draws at 100 pixels.
		 scale.x = Screen.width/originalWidth;
		 scale.y = Screen.height/originalHeight;
		 scale.z = 1;
		 var svMat = GUI.matrix; // save current matrix
		 GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale); 
		  GUI.skin.button.fontSize =30;
			GUI.Label(new Rect(scale.x + originalWidth / 2 - 850, scale.y + originalHeight / 2-100, 200, 200),text,labelFont);
		  GUI.skin = cameraZoomSkin;
		  
		  
		 	if(GUI.Button(new Rect(scale.x + originalWidth/2-900, scale.y + originalHeight /2 + 50, 200, 200),""))
			{
                  // Only guns with these four names can zoom; each press steps 0, 1, 2, 3, then
                  // back to 0, and sets the label to 2X, 4X, 8X or empty to match.
                  if (gun.name == "gun1" || gun.name == "gun2" || gun.name == "gun3" || gun.name == "gun4") 
					{
					    if (zoom_Counter == 0) {
					        text = "2X";
					        zoom_Counter = 1;
					    }
					    else if (zoom_Counter == 1) {
					        text = "4X";
					        zoom_Counter = 2;
					    }
					    else if (zoom_Counter == 2) {
					        text = "8X";
					        zoom_Counter = 3;
					    }
					    else if (zoom_Counter == 3) {
					        text = "";
					        zoom_Counter = 0;
					    }					
					}
			
			}
			
			// Restoring the saved matrix returns any later GUI code to the matrix that was in
			// place before this method ran.
			GUI.matrix = svMat; // restore matrix
	}
}
