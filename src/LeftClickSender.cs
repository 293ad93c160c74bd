using UnityEngine;

/// <summary>
/// Sits on the camera: a left click sends "OnLeftClick" to the object of the 2D collider under the pointer.
/// </summary>
public class LeftClickSender : MonoBehaviour
{
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Collider2D hit = Physics2D.OverlapPoint(GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition));
			if (hit != null)
			{
				hit.gameObject.SendMessage("OnLeftClick");
			}
		}
	}
}
