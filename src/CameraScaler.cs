/*
 * Each frame keeps the visible half-width at 9.6 world units on any screen and moves the camera
 * vertically.
 */
using UnityEngine;

public class CameraScaler : MonoBehaviour
{
	void LateUpdate()
	{
		float aspect = (float)Screen.height / Screen.width;
		Camera camera = GetComponent<Camera>();
		camera.orthographicSize = aspect * 9.6f;

		// At 16:9, size 5.4 gives y 0; at 4:3, size 7.2 gives y -0.8.
		float blackRows = camera.orthographicSize - 5.4f;
		float maxHeight = 1.0f;
		float height = maxHeight - blackRows;
		if (height > blackRows)
		{
			height = blackRows;
		}

		Vector3 position = transform.position;
		position.y = height;
		transform.position = position;
	}
}
