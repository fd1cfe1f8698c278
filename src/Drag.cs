/*
 * Drags a collider-carrying object with the mouse and raises a separate event at press, during the
 * drag and at release. Press stores the pointer-to-object offset and the start position in the
 * shared GameManager, dragging keeps that offset under the pointer, and release puts the object
 * back at the stored position.
 */
using UnityEngine;
using System;

[RequireComponent (typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void OnMouseDown()
	{ 
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		Cursor.visible = true;

		GameManager.Instance.old_position = gameObject.transform.position;

		if (ActionDownEvent != null)
		{
			ActionDownEvent ();
		}
	}//end of on mouse down


	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset; 
		transform.position = curPosition; 

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent ();
		}
	}//end of omdrag


	void OnMouseUp()
	{
		Cursor.visible = true;

		gameObject.transform.position = GameManager.Instance.old_position; 

		if (ActionUpEvent != null)
		{
			ActionUpEvent ();
		}

	}//end of on mouseup
}//end of class
