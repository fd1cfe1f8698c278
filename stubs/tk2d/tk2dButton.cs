// Stand-in for 2D Toolkit's button (tk2dButton): a target object, a message and an optional value,
// set by the scene. A press that began while the button was on sends the message to the target on
// mouse up, while it is still on.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageValue;

	bool pressed;

	public new bool enabled {
		get { return base.enabled; }
		set {
			if (value != base.enabled)
				Player.Log ("button " + name + (value ? " on" : " off"));
			base.enabled = value;
		}
	}

	void OnMouseDown ()
	{
		pressed = enabled;
	}

	void OnMouseUp ()
	{
		if (pressed && enabled) {
			if (messageValue == null)
				targetObject.SendMessage (messageName);
			else
				targetObject.SendMessage (messageName, messageValue);
		}
		pressed = false;
	}
}
