// Stand-in for the Unity engine: camera, renderer, sound, animation and the UI and TextMeshPro packages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Orthographic; its view is the box around its position.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public float aspect = 1;

        internal Box View() => new Box(transform.position, new Vector2(2 * orthographicSize * aspect, 2 * orthographicSize));
    }

    /// <summary>
    /// Blank art; seen while its object's box meets a camera's view.
    /// </summary>
    public class SpriteRenderer : Component
    {
        public bool flipY;
        internal bool visible = true;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("AudioSource.Play: " + gameObject.name);
        }
    }

    /// <summary>
    /// Keeps its parameters; a trigger reads as a bool that is set.
    /// </summary>
    public class Animator : Component
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetTrigger(string name) => parameters[name] = true;

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
        /// <summary>
        /// What a click on the button runs.
        /// </summary>
        public Action onClick;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }

    public class TMP_Dropdown : UnityEngine.Component
    {
        public int value;
    }

    public abstract class TMP_InputValidator : UnityEngine.ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
