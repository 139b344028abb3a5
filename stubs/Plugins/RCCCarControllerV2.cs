// Stand-in for the asset-store car controller on each bus: engine on/off, speed and steering options.
// While its engine runs it moves its bus forward, along the bus's own forward axis, at the speed the
// player program sets from its driving input. No steering and no vehicle physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public static bool useAccelerometerForSteer;
    public static bool steeringWheelControl;

    public bool engineRunning = true;
    public float speed;

    void FixedUpdate()
    {
        if (engineRunning)
        {
            transform.Translate(new Vector3(0, 0, speed / 3.6f * Time.fixedDeltaTime));
        }
    }

    public void KillOrStartEngine()
    {
        engineRunning = !engineRunning;
    }
}
