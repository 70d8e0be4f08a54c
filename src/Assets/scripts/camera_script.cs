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

    Transform tsrget;


    void Start()
    {
        if (!object_1got)
        {
            object_1got = true;
            tsrget = GameObject.Find("close_packet").transform;
        }// end if 
        else
        {
            tsrget = GameObject.Find("close_packet").transform;
        }
    }

    void LateUpdate()
    {
        transform.position = new Vector3(Mathf.Clamp(tsrget.position.x, xMin, xMax), Mathf.Clamp(tsrget.position.y, yMin, yMax), transform.position.z);
    }
}//end class 
