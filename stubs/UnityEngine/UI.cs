// Stands in for the Unity engine's UI: texts, images, buttons, sliders, input fields and pointer events.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";

        /// <summary>A new text is shown on screen.</summary>
        public string text
        {
            get { return value; }
            set
            {
                if (value != this.value)
                {
                    // Setting null stores null in this stub, where Unity stores an empty string.
                    this.value = value;
                    Engine.Show(name + ": " + value);
                }
            }
        }
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
    }

    public struct ColorBlock
    {
        public Color pressedColor;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public ColorBlock colors = new ColorBlock { pressedColor = new Color(0.78f, 0.78f, 0.78f) };
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
