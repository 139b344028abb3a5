// Stands in for the Unity engine's cameras, sprites, animators and audio.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    public class Renderer : Component
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    /// <summary>Keeps each bool parameter that is set (false until set), and prints each change.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value)
            {
                Engine.Show(gameObject.name + ": " + name + " = " + value);
            }
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Engine.Show("Sound " + clip.name + " played at " + position);
        }
    }
}
