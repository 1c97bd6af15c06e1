// A stand-in for Unity's engine, not the engine: only the members that the game's scripts call,
// plus the few that the player (player/) needs to act as the engine. GUI prints one line for each
// control instead of drawing it.
using System;

namespace UnityEngine
{
    public class Object
    {
        private float destroyTime = float.PositiveInfinity;

        public static implicit operator bool(Object obj)
        {
            return obj is not null && Time.time < obj.destroyTime;
        }

        public static void Destroy(Object obj, float t)
        {
            obj.destroyTime = Math.Min(obj.destroyTime, Time.time + t);
        }
    }

    public static class Time
    {
        // The engine clock in seconds, moved on by the player.
        public static float time;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Renderer renderer
        {
            get { return gameObject.renderer; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class GameObject : Object
    {
        public readonly Renderer renderer = new Renderer();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            return component;
        }
    }

    public class Renderer
    {
        public readonly Material material = new Material();
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public readonly record struct Color(float r, float g, float b, float a)
    {
        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color yellow
        {
            get { return new Color(1f, 1f, 0f, 1f); }
        }

        public override string ToString()
        {
            return $"RGBA({r}, {g}, {b}, {a})";
        }
    }

    // Missing art is a blank placeholder.
    public class Texture2D : Object
    {
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState();

        // A style named in a script is looked up in the active skin.
        public static implicit operator GUIStyle(string str)
        {
            var style = Array.Find(GUI.skin.customStyles, s => s.name == str);
            if (style != null)
            {
                return style;
            }
            Debug.Log($"Unable to find style '{str}' in skin");
            return new GUIStyle();
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return $"({x}, {y}, {width}, {height})";
        }
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        // The click that the player hands in for this pass, in GUI coordinates; null when none.
        public static (float x, float y)? click;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            var look = style.normal.background ? "backdrop texture" : $"style \"{style.name}\"";
            Console.WriteLine($"Label {position} \"{text}\" {look}");
        }

        public static bool Button(Rect position, string text)
        {
            Console.WriteLine($"Button {position} \"{text}\"");
            if (click is not { } point || point.x < position.x || point.x >= position.x + position.width
                || point.y < position.y || point.y >= position.y + position.height)
            {
                return false;
            }
            click = null;
            return true;
        }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    public static class Application
    {
        // The scene that a script asked for, loaded by the player after the pass; null when none.
        public static string levelToLoad;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
