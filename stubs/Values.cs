// Stand-in for the Unity engine, which can't run here: its values, time, sound and on-screen
// drawing, with only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public float magnitude => MathF.Sqrt(x * x + y * y);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    // A rotation kept as its angles; AngleAxis takes the axes the scripts use (x, y or z).
    public record struct Quaternion(Vector3 eulerAngles)
    {
        public static Quaternion AngleAxis(float angle, Vector3 axis) => new Quaternion(axis * angle);
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180;
        public const float Rad2Deg = 180 / MathF.PI;

        public static float Floor(float f) => MathF.Floor(f);
        public static float Sin(float f) => MathF.Sin(f);
        public static float Cos(float f) => MathF.Cos(f);
        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
    }

    public record struct Rect(float x, float y, float width, float height);

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    // The stand-in's screen: what OnGUI drew in the last frame.
    public static class GUI
    {
        public static readonly List<string> labels = new List<string>();

        /// <summary>
        /// Only records the text, ignoring position and style; Unity draws the label on screen.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class HideInInspector : Attribute
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Pause; a Unity source stops by itself when a clip that does
        /// not loop ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Loads at once, dropping the old objects before returning; Unity's LoadScene completes in
        /// the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            GameObject.Unload();
            active.name = sceneName;
        }
    }
}
