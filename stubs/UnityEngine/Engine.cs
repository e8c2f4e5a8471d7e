// Stand-in for the Unity engine, which cannot be had here: the frame loop that sends the messages
// Unity sends by name, Invoke on the frame clock, the key input, and level loading. Engine is the
// stand-in's own part, through which the host plays the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static List<Action> nextFrame = new List<Action>();
        static double clock;
        static KeyCode? pressed;
        static bool levelAsked;

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        public static bool QuitAsked { get; internal set; }

        // A fresh start of the game: no objects, the clock at 0, level 0, PlayerPrefs read again.
        public static void Start()
        {
            objects.Clear();
            invokes.Clear();
            nextFrame.Clear();
            clock = 0;
            pressed = null;
            levelAsked = QuitAsked = false;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            PlayerPrefs.Reload();
        }

        // The key counts as pressed down during the next frame.
        public static void PressKey(KeyCode key)
        {
            pressed = key;
        }

        // Runs one frame; true when it ends with a level load, after which only the objects
        // passed to DontDestroyOnLoad are left.
        public static bool RunFrame(float seconds)
        {
            Time.deltaTime = seconds;
            clock += seconds;
            Input.down = pressed;
            pressed = null;
            List<Action> answers = nextFrame;
            nextFrame = new List<Action>();
            answers.ForEach(answer => answer());

            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.awoken && b.gameObject.activeSelf))
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
                Send(behaviour, "OnEnable");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.awoken && !b.started && b.gameObject.activeSelf))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && b.gameObject.activeSelf))
            {
                Send(behaviour, "Update");
            }
            foreach (var call in invokes.Where(c => c.due <= clock).ToList())
            {
                invokes.Remove(call);
                Send(call.target, call.method);
            }
            Input.down = null;

            if (!levelAsked)
            {
                return false;
            }
            levelAsked = false;
            objects.RemoveAll(o => !o.keptOnLoad);
            invokes.RemoveAll(c => !objects.Contains(c.target.gameObject));
            return true;
        }

        internal static void Schedule(MonoBehaviour target, string method, float seconds)
        {
            invokes.Add((target, method, clock + seconds));
        }

        internal static void OnNextFrame(Action action)
        {
            nextFrame.Add(action);
        }

        internal static void AskLevel(string level)
        {
            levelAsked = true;
            Console.WriteLine("Level loaded: " + level);
        }

        // Calls the named method, public or private, as Unity sends its messages; false when there is none.
        internal static bool Send(MonoBehaviour target, string method)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (info == null)
            {
                return false;
            }
            info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
            return true;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = null;
            Engine.AskLevel(index.ToString());
        }

        // The build index of a level asked for by name is not known here.
        public static void LoadLevel(string name)
        {
            loadedLevel = -1;
            loadedLevelName = name;
            Engine.AskLevel(name);
        }

        public static void Quit()
        {
            Engine.QuitAsked = true;
            Console.WriteLine("Application quit");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("URL opened: " + url);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }
}
