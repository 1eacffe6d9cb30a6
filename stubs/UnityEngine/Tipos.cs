// Stand-in for the Unity engine, not the engine: values, input, time and the components that src/ calls.
// Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public static class Random
    {
        private static readonly System.Random azar = new System.Random();

        public static float Range(float minInclusive, float maxInclusive)
        {
            // NextDouble is below 1, so maxInclusive is never returned, unlike Unity's float
            // Range.
            return minInclusive + (float)azar.NextDouble() * (maxInclusive - minInclusive);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return azar.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is a fixed 1/targetFrameRate, 1/60 s by default, unlike Unity, which measures
        /// each frame.
        /// </summary>
        public static float deltaTime => 1f / Application.targetFrameRate;
    }

    public static class Application
    {
        /// <summary>
        /// Unity's default is -1; here it is 60, which sets deltaTime.
        /// </summary>
        public static int targetFrameRate = 60;

        public static void Quit()
        {
            Motor.salir = true;
        }
    }

    public enum KeyCode
    {
        A,
        D,
        LeftArrow,
        RightArrow,
        Escape
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Motor.teclas.Contains(key);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds)
        {
            segundos = seconds;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        internal readonly Type tipo;

        public RequireComponent(Type requiredComponent)
        {
            tipo = requiredComponent;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> valores = new();

        public void SetBool(string name, bool value)
        {
            valores[name] = value;
        }

        public bool GetBool(string name)
        {
            return valores.GetValueOrDefault(name);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    // An axis-aligned box of the size the host sets, centred on its object.
    public class Collider2D : Behaviour
    {
        public Vector2 size;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool playOnAwake = true;

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Motor.escenaPendiente = sceneName;
        }
    }
}
