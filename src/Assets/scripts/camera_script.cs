/*
 * Moves the camera each frame to follow the object named "close_packet", clamped to a rectangle
 * set in the Inspector.
 */
using UnityEngine;

public class camera_script : MonoBehaviour
{

    private bool object_1got;

    [SerializeField]
    private float xMin;
    [SerializeField]
    private float xMax;
    [SerializeField]
    private float yMin;
    [SerializeField]
    private float yMax;

    Transform target;


    void Start()
    {
        // Both branches do the same lookup. Find returns null when no active object has that name,
        // and then reading .transform throws.
        if (!object_1got)
        {
            object_1got = true;
            target = GameObject.Find("close_packet").transform;
        }// end if 
        else
        {
            target = GameObject.Find("close_packet").transform;
        }
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the target has already moved this frame. Example:
    /// target x 12 with xMax 10 puts the camera at x 10.
    /// </summary>
    void LateUpdate()
    {
        transform.position = new Vector3(Mathf.Clamp(target.position.x, xMin, xMax), Mathf.Clamp(target.position.y, yMin, yMax), transform.position.z);
    }
}//end class 
