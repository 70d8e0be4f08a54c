using UnityEngine;

public class camera_script_gril_move : MonoBehaviour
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
        
            tsrget = GameObject.Find("GIRL").transform;
    }

    void LateUpdate()
    {
        transform.position = new Vector3(Mathf.Clamp(tsrget.position.x, xMin, xMax), Mathf.Clamp(tsrget.position.y, yMin, yMax), transform.position.z);
    }
}//end class 
