/*
 * Turns this object to look around from touch drags and arrow keys, ignoring the first touch when
 * it lies inside one of two on-screen control areas. The left area grows to full height while
 * Scope_Check is 1.
 */
using UnityEngine;

public class rotateobject : MonoBehaviour {
	private float SPEED = 25f;
    private float speed ;
	private float speed1;
	public Camera maincamera;
	private Rect myRect;
	private Rect myRect1;
	private Event e;
	private Event e1;
	void OnGUI (){
	}
	void Update () {
		e = Event.current;
		e1 = Event.current;
		if (PlayerPrefs.GetInt("Scope_Check") == 1){
			// Both rects are in GUI space with y down from the top, so Screen.height - h anchors
			// them to the bottom. On a 1920x1080 screen, unzoomed, the left area is 480 wide and
			// about 514 tall, starting at y of about 566. The right area is about 349 by 831.
			float w = Screen.width/4f;
		float h = Screen.height/1;
		myRect = new Rect(0,Screen.height - h ,w,h);
		}
		
		else{
			float w = Screen.width/4f;
		float h = Screen.height/2.1f;
		myRect = new Rect(0,Screen. height - h ,w,h);
		}

		float w1 = Screen.width/5.5f;
		float h1 = Screen.height/1.3f;
		myRect1 = new Rect(Screen.width - w1,Screen.height - h1 ,w1,h1);

		if (Input.touchCount >0 ){
			// Event.current is null outside OnGUI, so the touch is turned into GUI space here.
			Vector2 touchPos = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
		    if (Input.GetTouch(0).phase == TouchPhase.Moved  && !myRect.Contains(touchPos) && !myRect1.Contains(touchPos)){
			    Touch touch = Input.GetTouch(0);
			    Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
                if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15){
			        speed = SPEED;
			        speed1 = SPEED;
		        }
		        else {
                    speed = SPEED ;
			        speed1 = SPEED ;
		        }
			    deltaPos.y = deltaPos.y * Time.deltaTime;
			    deltaPos.x = deltaPos.x * Time.deltaTime;
			    // Pitch follows the vertical drag and yaw the horizontal, scaled by deltaTime and
			    // 25: a 10-pixel sideways drag at deltaTime 0.02 turns 5 degrees.
			    transform.Rotate(-deltaPos.y * speed1, deltaPos.x * speed, 0);
			    float z = transform.rotation.z;
			    if (z >= 0){
				    z = 0;
			    }
		    }
		}

		if (Input.touchCount > 1){
			// A second finger moving while the first holds or moves also turns the view, without
			// the area check.
			if ((Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)){
					if (Input.GetTouch (1).phase == TouchPhase.Moved){
					Touch touch = Input.GetTouch (1);
					Vector2 deltaPos = Input.GetTouch(1).deltaPosition;
	
					if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15){
						speed = SPEED;
						speed1 = SPEED;
					}
					else {
						speed = SPEED;
						speed1 = SPEED;
					}
	
					deltaPos.y = deltaPos.y * Time.deltaTime;
					deltaPos.x = deltaPos.x * Time.deltaTime;
					transform.Rotate(-deltaPos.y * speed1, deltaPos.x * speed, 0);
					float z = transform.rotation.z;
					if (z >= 0){
						z = 0;
					}
				}
			}
		}

			// Arrow keys turn 1 degree per frame, so the rate depends on frame rate.
			if(Input.GetKey("left")){  
			transform.Rotate(0,-1,0);
		}  
  
		if(Input.GetKey("right")){  
			transform.Rotate(0,1,0);
		}  
        
		if(Input.GetKey("up")){  
			transform.Rotate(1,0,0);
		}  
        
		if(Input.GetKey("down")){  
			transform.Rotate(-1,0,0);
		}
		
	}
}
