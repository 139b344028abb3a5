// Stand-in for the asset-store car controller on each bus: engine on/off, speed and steering options.
// Vehicle physics is not rebuilt; the player program sets speed from its driving input.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public static bool useAccelerometerForSteer;
    public static bool steeringWheelControl;

    public bool engineRunning = true;
    public float speed;

    public void KillOrStartEngine()
    {
        engineRunning = !engineRunning;
    }
}
