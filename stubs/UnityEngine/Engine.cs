// Stand-in of the Unity engine, not Unity itself: the frame loop a host drives, time and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Asked to build the named scene in code, as no scene files are written.</summary>
        public static Action<string> BuildScene;
        public static string SceneName { get; private set; }
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static string pending;
        static double now;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resume;
        }

        public static void Load(string scene)
        {
            foreach (GameObject go in Objects.ToArray())
                if (go)
                    go.Destroy();
            routines.Clear();
            SceneName = scene;
            BuildScene(scene);
            StartScripts();
        }

        /// <summary>Runs one frame of the given length: Start where due, Update, coroutines, then a requested scene load.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            StartScripts();
            foreach (MonoBehaviour script in Scripts().Where(m => m && m.gameObject.activeInHierarchy))
                script.Call("Update");
            foreach (Routine routine in routines.ToArray())
                if (!routine.owner || !routine.owner.gameObject.activeInHierarchy)
                    routines.Remove(routine);
                else if (now >= routine.resume - 1e-4f)
                    Step(routine);
            if (pending != null)
            {
                string scene = pending;
                pending = null;
                Load(scene);
            }
        }

        static MonoBehaviour[] Scripts()
        {
            return Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
        }

        // Start runs once, before a script's first Update; a loaded scene's scripts start at once.
        static void StartScripts()
        {
            foreach (MonoBehaviour script in Scripts().Where(m => !m.started && m && m.gameObject.activeInHierarchy))
            {
                script.started = true;
                script.Call("Start");
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (routine.steps.MoveNext())
                routine.resume = now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            else
                routines.Remove(routine);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in Unity, the scene changes at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { Engine.pending = sceneName; }
    }
}
