using UnityEngine;

/// <summary>
/// The driving scene's panels, door knobs, wheel colliders and mini-map camera. DoorSts is the door
/// state that the bus's door buttons set: "Move", "Open" or "Close".
/// </summary>
public class GameUIManager : MonoBehaviour
{
    public string DoorSts;
    public GameObject[] BusDoorKnob;
    public GameObject[] BusProblemPanel;
    public GameObject[] Wheels1;
    public GameObject[] Wheels2;
    public GameObject[] Wheels3;
    public GameObject[] blockInfo;
    public GameObject signalVText;
    public GameObject gasStationPanel;
    public GameObject RepairPanel;
    public AudioClip XpMinus;
    public GameObject MiniMapExpandCam;
}
