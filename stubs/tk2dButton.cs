// Stand-in for 2D Toolkit's button: it carries the wiring that the player gives it (the object, the message
// and its int) and a tap sends that message while the button is enabled, its object active and its collider,
// if it has one, enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public int messageArg;

	public bool Tap ()
	{
		Collider hit = GetComponent<Collider> ();
		if (!enabled || targetObject == null || !gameObject.activeInHierarchy || (hit != null && !hit.enabled))
			return false;
		targetObject.SendMessage (messageName, messageArg);
		return true;
	}
}
