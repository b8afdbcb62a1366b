/*
 * Sets the camera's orthographic size once at start from the screen's height-to-width ratio, using
 * five bands that run from 4.4 up to 5.1.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraSize : MonoBehaviour {

public Camera TargetCamera;
public float AspectRatio;
private float BigW;
private float BigH;

private void Start ()
  {
	  BigW = Screen.width;
	  BigH = Screen.height;
	  // Float fields avoid integer division: 1920×1080 gives 0.5625, which falls in the 0.55–0.58
	  // band, so the size is 4.6.
	  AspectRatio = BigH / BigW;
		 if(AspectRatio > 0.65f) TargetCamera.orthographicSize = 5.1f;
		 if(AspectRatio > 0.62f & AspectRatio <= 0.65f) TargetCamera.orthographicSize = 4.9f;
		 if(AspectRatio > 0.58f & AspectRatio <= 0.62f) TargetCamera.orthographicSize = 4.75f;
		 if(AspectRatio > 0.55f & AspectRatio <= 0.58f) TargetCamera.orthographicSize = 4.6f;
		 if(AspectRatio <= 0.55f) TargetCamera.orthographicSize = 4.4f;
  }

}
