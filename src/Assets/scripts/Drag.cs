/*
 * Lets the player drag an object with the mouse while it is held, then snaps it back to where it
 * started on release. On press it stores the offset between the object and the cursor's world
 * point and saves the start position in GameManager.Instance.is_old_position. Each drag frame adds
 * that offset back to the cursor point, and release restores the saved position. Each phase raises
 * its own event, and two named objects hide an indicator sprite while held.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown(){
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x , Input.mousePosition.y , screenPoint.z));
		GameManager.Instance.is_old_position = gameObject.transform.position;
		Cursor.visible = true;
		
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
		if(gameObject.transform.name == "machine_part") {
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer>().enabled =false;
		}
		if(gameObject.transform.name == "pressMachine") {
			GameObject.Find ("indicator2").GetComponent<SpriteRenderer>().enabled =false;
		}
		}

	void OnMouseDrag () {
		Vector3 setA = new Vector3(Input.mousePosition.x , Input.mousePosition.y , screenPoint.z);
		Vector3 setB = Camera.main.ScreenToWorldPoint(setA) + offset;
		
		transform.position = setB;
		
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
		}
	
	void OnMouseUp () {

		// The reset happens before ActionUpEvent fires, so handlers see the object already back at
		// its start position and can move it from there.
		gameObject.transform.position = GameManager.Instance.is_old_position;
		Cursor.visible = true;
		
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
		if(gameObject.transform.name == "machine_part") {
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer>().enabled =true;
		}
		if(gameObject.transform.name == "pressMachine") {
			GameObject.Find ("indicator2").GetComponent<SpriteRenderer>().enabled =true;
		}
		
		
	}

}
