/*
 * Moves the object once in Awake to a screen position given in percent of the screen. It converts
 * through the camera named InterfaceCamera and back to world space, keeping the depth of the
 * object's current screen point.
 */
using UnityEngine;

public class DynamicPositioning : MonoBehaviour {

	public float bottomPosition;
	public float leftPosition;
	public float topPosition;
	public float rightPosition;
	public bool widthCenter;
	public bool heightCenter;

	Camera cam;

	void Awake() {

		foreach(Camera camObj in Camera.allCameras) {

			if(camObj.name == "InterfaceCamera") {

				cam = camObj;
				break;

			}

		}

		Vector3 position = cam.WorldToScreenPoint(gameObject.transform.position);

		float pixelPerPercentWidth = Screen.width / 100f;
		float pixelPerPercentHeight = Screen.height / 100f;

		// Zero counts as unset, so left wins over right and bottom over top. With a
		// 1920-pixel-wide screen, leftPosition 10 gives x = 10 * 19.2 = 192.
		if(leftPosition > 0) {

			position.x = leftPosition * pixelPerPercentWidth;

		}
		else if(rightPosition > 0) {

			position.x = Screen.width - (rightPosition * pixelPerPercentWidth);

		}

		if(bottomPosition > 0) {

			position.y = bottomPosition * pixelPerPercentHeight;

		}
		else if(topPosition > 0) {

			position.y = Screen.height - (topPosition * pixelPerPercentHeight);

		}

		// Centering runs after the edge offsets and overrides them on that axis.
		if(widthCenter == true) {
			position.x = Screen.width / 2f;

		}

		if(heightCenter == true) {
			position.y = Screen.height / 2f;

		}

		gameObject.transform.position = cam.ScreenToWorldPoint(position);


	}


}
