// Stand-in for the part of the Unity engine that drives the scripts of a scene. Unity calls their
// methods by name, so this does too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Holds the scene's objects and runs its frames: Start before a script's first frame, then Update,
    /// the coroutines in game time and OnGUI; OnMouseDown on a click.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// What the GUI drew in the last frame, a line a call.
        /// </summary>
        public static readonly List<string> gui = new List<string>();

        /// <summary>
        /// The names of the clips played so far.
        /// </summary>
        public static readonly List<string> sounds = new List<string>();

        /// <summary>
        /// Game time in seconds.
        /// </summary>
        public static double time;

        internal static string press;

        private static readonly List<(MonoBehaviour owner, IEnumerator routine, double resume)> routines = new List<(MonoBehaviour, IEnumerator, double)>();

        /// <summary>
        /// Empties the scene, for a new one.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            gui.Clear();
            sounds.Clear();
            routines.Clear();
            time = 0;
            Application.loadedLevel = 0;
        }

        /// <summary>
        /// Runs one frame. press is the caption, or texture name, of the GUI button clicked in it.
        /// </summary>
        public static void Frame(float deltaTime, string press = null)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts.Where(script => !script.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            foreach (var entry in routines.ToArray())
            {
                if (!objects.Contains(entry.owner.gameObject))
                {
                    routines.Remove(entry);
                }
                else if (entry.resume <= time)
                {
                    routines.Remove(entry);
                    Resume(entry.owner, entry.routine);
                }
            }
            gui.Clear();
            Engine.press = press;
            // Scripts again: a coroutine may have loaded a level.
            foreach (MonoBehaviour script in Scripts())
            {
                Call(script, "OnGUI");
            }
            Engine.press = null;
        }

        /// <summary>
        /// The mouse pressed over an object: its scripts' OnMouseDown.
        /// </summary>
        public static void Click(GameObject gameObject)
        {
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, "OnMouseDown");
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Resume(owner, routine);
        }

        /// <summary>
        /// Runs a coroutine to its next yield: a WaitForSeconds resumes it after that much game time,
        /// anything else in the next frame.
        /// </summary>
        private static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                routines.Add((owner, routine, wait == null ? time : time + wait.seconds));
            }
        }

        internal static void Draw(string kind, string text)
        {
            gui.Add("[" + kind + "] " + text);
        }

        internal static void Call(MonoBehaviour script, string method)
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
            found?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
        }
    }
}
