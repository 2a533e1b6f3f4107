// Stand-in for the Unity engine, which does not run here: only the members that the scripts in src/
// call, plus what a host needs to make objects and hand them scripts. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Base of the engine's objects; here it holds only a name.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Keeps the target's object in the scene when a level is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.keep = true;
        }
    }

    /// <summary>
    /// An object of the scene: a transform and the components handed to it.
    /// </summary>
    public class GameObject : Object
    {
        internal bool keep;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Adds a component; a script's top-level code (its Main) runs now, as when its object loads.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                Engine.Call(script, "Main");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Base of the scripts. The engine calls their Main, Start, Update, OnGUI and OnMouseDown by name.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine_Auto(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    /// <summary>
    /// A texture with its pixels in memory, row by row from the bottom.
    /// </summary>
    public class Texture2D : Texture
    {
        private Color32[] pixels;
        public int width;
        public int height;

        public Texture2D(int width, int height)
        {
            Resize(width, height);
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])pixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length != pixels.Length)
            {
                throw new ArgumentException("SetPixels32 needs " + pixels.Length + " colors, got " + colors.Length);
            }
            colors.CopyTo(pixels, 0);
        }

        /// <summary>
        /// Gives the texture a new size; its pixels are cleared.
        /// </summary>
        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
            return true;
        }

        /// <summary>
        /// Unity uploads the pixels to the graphics card here; there is none, so nothing is left to do.
        /// </summary>
        public void Apply()
        {
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    /// <summary>
    /// Draws as text: each call adds one line to Engine.gui. A button is clicked when its caption, or
    /// its texture's name, is what the host pressed in this frame.
    /// </summary>
    public static class GUI
    {
        public static void Box(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("Box", text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("Label", text);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            Engine.Draw("Texture", image.name);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("Button", text);
            return text == Engine.press;
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Button(position, image.name, style);
        }

        public static string TextField(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("TextField", text);
            return text;
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static float Floor(float f)
        {
            return MathF.Floor(f);
        }
    }

    public static class SystemInfo
    {
        public static int processorCount
        {
            get { return Environment.ProcessorCount; }
        }
    }

    public static class Application
    {
        /// <summary>
        /// The level loaded last; 0 is the scene that the host builds.
        /// </summary>
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }
    }

    public class Camera : Component
    {
        public float orthographicSize;

        /// <summary>
        /// The first camera in the scene.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Engine.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays by recording the clip's name in Engine.sounds.
    /// </summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.sounds.Add(clip.name);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Drops every object not marked DontDestroyOnLoad. Level 1 belongs to the rest of the game and
        /// is empty here.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.objects.RemoveAll(gameObject => !gameObject.keep);
            Application.loadedLevel = sceneBuildIndex;
        }
    }
}
