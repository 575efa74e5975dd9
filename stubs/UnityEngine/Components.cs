// Plain stand-in for the Unity engine, not Unity: Animator, Camera, Renderer, LineRenderer and the UI's Slider
// and Text, with Unity's names and meaning, as far as the scripts under src/ call them. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, int> integers = new Dictionary<string, int>();

        /// <summary>
        /// Any name is stored; Unity sets only parameters defined in the controller.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int v) ? v : 0;

        internal override Component Copy(GameObject owner)
        {
            var a = (Animator)base.Copy(owner);
            a.bools = new Dictionary<string, bool>(bools);
            a.integers = new Dictionary<string, int>(integers);
            return a;
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];

        public void SetPosition(int index, Vector3 position)
        {
            if (index >= positions.Length) Array.Resize(ref positions, index + 1);
            positions[index] = position;
        }

        public Vector3 GetPosition(int index) => positions[index];

        internal override Component Copy(GameObject owner)
        {
            var l = (LineRenderer)base.Copy(owner);
            l.positions = (Vector3[])positions.Clone();
            return l;
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        /// <summary>
        /// Unclamped here; Unity clamps value to minValue..maxValue, 0 to 1 by default, so 100
        /// reads back as 1.
        /// </summary>
        public float value { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
