/*
 * Turns a held UI button into an action that repeats every frame: pointer down sets pressing,
 * Update then calls ButtonFun each frame until pointer up, and MMB chooses which branch runs. The
 * direction buttons pan the expanded minimap camera at 750 units per second, and the zoom buttons
 * change its orthographic size by 15 per frame, each within fixed bounds. The G button counts held
 * frames in the shared GameManageR.GAdder and adds cash to PlayerPrefs when the count reaches 500.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Buttons : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public MiniMapButtons MMB;

    public enum MiniMapButtons
    {
        up,
        down,
        left,
        right,
        zoomIn,
        zoomOut,
        G
    }

    public GameUIManager S_GameUIManager;

    public bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {

        pressing = true;

    }
    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
        // Resetting the shared counter means the G reward needs a fresh, unbroken hold of 500
        // frames.
        GameManageR.GAdder = 0.0f;

}
    public void ButtonFun()
    {
        print(GameManageR.GAdder + "g");
        if (MMB == MiniMapButtons.G && pressing == true)
        {

            

                // The counter climbs to 501 and then stops, so the equality check below is true on
                // only one frame and a hold pays 1000 once.
                if (GameManageR.GAdder <= 500.0f)
                {
                    GameManageR.GAdder += 1.0f;

                }

                if (GameManageR.GAdder == 500.0f)
                {

                    PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash") + 1000.0f);
                }

            

        }
        if (MMB == MiniMapButtons.up && pressing == true)
        {
            // The bound is checked before moving, so the camera can pass it by one frame's step.
            if (S_GameUIManager.MiniMapExpandCam.transform.position.z <= 2300.0f)
            {
                S_GameUIManager.MiniMapExpandCam.transform.Translate(Vector3.up * 750.0f * Time.deltaTime);
            }
        }
        if (MMB == MiniMapButtons.down && pressing == true)
        {
            if (S_GameUIManager.MiniMapExpandCam.transform.position.z >= -1000.0f)
            {
                S_GameUIManager.MiniMapExpandCam.transform.Translate(Vector3.down * 750.0f * Time.deltaTime);
            }
        }
        if (MMB == MiniMapButtons.left && pressing == true)
        {
            if (S_GameUIManager.MiniMapExpandCam.transform.position.x >= -700.0f)
            {
                S_GameUIManager.MiniMapExpandCam.transform.Translate(Vector3.left * 750.0f * Time.deltaTime);
            }
        }
        if (MMB == MiniMapButtons.right && pressing == true)
        {
            if (S_GameUIManager.MiniMapExpandCam.transform.position.x <= 7500.0f)
            {
                S_GameUIManager.MiniMapExpandCam.transform.Translate(Vector3.right * 750.0f * Time.deltaTime);
            }
        }
        if (MMB == MiniMapButtons.zoomIn && pressing == true)
        {
            // The size is checked before subtracting, so from 125 it ends at 110; zooming out can
            // likewise reach 390.
            if (S_GameUIManager.MiniMapExpandCam.GetComponent<Camera>().orthographicSize >= 125.0f)
            {
                S_GameUIManager.MiniMapExpandCam.GetComponent<Camera>().orthographicSize -= 15;
            }
        }
        if (MMB == MiniMapButtons.zoomOut && pressing == true)
        {
            if (S_GameUIManager.MiniMapExpandCam.GetComponent<Camera>().orthographicSize <= 375.0f)
            {
                S_GameUIManager.MiniMapExpandCam.GetComponent<Camera>().orthographicSize += 15;
            }
        }

    }
    void Update()
    {
        if (pressing == true)
        {

          

            ButtonFun();
        }
    }
}
