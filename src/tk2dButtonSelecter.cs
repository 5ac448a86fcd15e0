/*
 * Routes screen presses to tk2dButton components. Start picks a camera, and a per-frame coroutine
 * casts a ray from the first new touch, or from a left click when no touch began. It then starts
 * the hit button's press coroutine, passing the touch's finger ID, or -1 for the mouse.
 */
using UnityEngine; 
using System.Collections;
 
public class tk2dButtonSelecter : MonoBehaviour { 
    public Camera viewCamera;
	 
    /// <summary>
    /// Camera search order is this object or an ancestor with a camera, then the tk2dCamera
    /// instance, then Camera.main; a camera assigned in the inspector skips the search.
    /// </summary>
    void Start() {
        // No need to get camera every time if manual assigned.
        if (viewCamera == null) {
            Transform t = this.transform;
            while (t && t.camera == null) t = t.parent;
            if (t && t.camera != null) {
                viewCamera = t.camera;
            }
            if (viewCamera == null && tk2dCamera.Instance) {
                viewCamera = tk2dCamera.Instance.camera;
            }
            if (viewCamera == null) {
                viewCamera = Camera.main;
            }
        }
		StartCoroutine(tk2dButtonCheck());
    }
	
    void Update() {
	}
	 
    private IEnumerator tk2dButtonCheck(){
		while( true ){
			// Yields first, so each check runs once per frame.
			yield return null;
			bool detected=false;
			
			if( Input.multiTouchEnabled ){
				for(int i = 0; i < Input.touchCount; ++i){
                    Touch touch = Input.GetTouch( i );
	                    if( touch.phase == TouchPhase.Began){ 
	                    	// Construct a ray from the current touch coordinates 
	                        Ray ray = viewCamera.ScreenPointToRay(touch.position); 
	                        RaycastHit hitInfo;
	                        if( Physics.Raycast( ray.origin, ray.direction*10, out hitInfo) ){
								if(hitInfo.collider.gameObject.GetComponent<tk2dButton>()!=null && hitInfo.collider.gameObject.GetComponent<tk2dButton>().enabled){
									hitInfo.collider.gameObject.GetComponent<tk2dButton>().InitCoroutine(touch.fingerId );
								}
							
	                        // Set for the first began touch whether or not the ray hit, which
	                        // skips the mouse check that frame so one tap cannot press twice.
	                        detected=true;
	                        break;
	                    }
					}
				}
			}
			
			if( !detected &&Input.GetMouseButtonDown(0) ){
				// Construct a ray from the current touch coordinates 
	            Ray ray = viewCamera.ScreenPointToRay(Input.mousePosition); 
	            RaycastHit hitInfo;
	            // Only an active object with an enabled tk2dButton is pressed; continue jumps to
	            // the next frame's check.
	            if( Physics.Raycast( ray.origin, ray.direction*10, out hitInfo) && hitInfo.collider.gameObject.activeSelf){
								if(hitInfo.collider.gameObject.GetComponent<tk2dButton>()==null) continue;
								if(hitInfo.collider.gameObject.GetComponent<tk2dButton>().enabled==false) continue;
									hitInfo.collider.gameObject.GetComponent<tk2dButton>().InitCoroutine(-1);
				}
			}
			
		}
     } 
} 
