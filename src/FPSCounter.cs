using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FPSCounter : MonoBehaviour
{
    public Text fpsText;                        //Assign a Text element in your scene through the inspector.
    public float frequency = 0.5f;              //The update frequency of the fps
    public int FramesPerSec { get; protected set; }

    private void Start()
    {
        StartCoroutine(FPS());
    }

    private IEnumerator FPS()
    {
        for (; ; )
        {
            // Capture frame-per-second
            int lastFrameCount = Time.frameCount;
            float lastTime = Time.realtimeSinceStartup;
            // The span is measured in real time, unaffected by timeScale, but WaitForSeconds waits
            // in scaled time.
            yield return new WaitForSeconds(frequency);
            float timeSpan = Time.realtimeSinceStartup - lastTime;
            int frameCount = Time.frameCount - lastFrameCount;

            // Display it
            FramesPerSec = Mathf.RoundToInt(frameCount / timeSpan);
            fpsText.text = FramesPerSec.ToString() + " fps";
        }
    }
}
