using UnityEngine;

public class CamFollow : MonoBehaviour
{

    public GameObject Target;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void LateUpdate()
    {

        // LateUpdate runs after every Update, so Target's final position for the frame is used.
        transform.position = Target.transform.position;
    }
}
