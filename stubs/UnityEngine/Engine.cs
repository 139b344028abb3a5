// Stands in for the Unity engine's player loop: scenes, frames, coroutines and the screen (printed lines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The stand-in's own loop. A scene's builder creates and wires its objects; then Awake runs on
    /// each component, Start before its first Update, and each frame FixedUpdate (steps of 0.02 s of
    /// scaled time), Update, the coroutines and LateUpdate, on active objects and enabled behaviours.
    /// </summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int steppedFrame;
        }

        /// <summary>
        /// The main thread's context, as the engine's own: what an awaiting game method posts back
        /// runs in the frame after it arrives, and its async void methods are counted while they run.
        /// </summary>
        class MainThread : SynchronizationContext
        {
            public Queue<KeyValuePair<SendOrPostCallback, object>> posted = new Queue<KeyValuePair<SendOrPostCallback, object>>();
            public int running;

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (posted)
                {
                    posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                }
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref running);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref running);
            }
        }

        static MainThread mainThread = new MainThread();
        static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static bool building;
        static double fixedTime;
        static string lastLine;
        internal static Scene activeScene;
        internal static AsyncOperation loading;

        /// <summary>Registers a scene's builder under its build index.</summary>
        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            scenes[buildIndex] = new KeyValuePair<string, Action>(name, build);
        }

        /// <summary>Every live object of the loaded scene, and those kept across loads.</summary>
        public static List<GameObject> Live()
        {
            return objects.ToList();
        }

        internal static void Add(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Load(int buildIndex)
        {
            foreach (GameObject go in objects.Where(g => !g.persistent))
            {
                go.destroyed = true;
            }
            objects.RemoveAll(g => g.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            Physics.contacts.Clear();
            activeScene = new Scene(scenes[buildIndex].Key);
            building = true;
            scenes[buildIndex].Value();
            building = false;
            foreach (GameObject go in Live())
            {
                Wake(go);
            }
        }

        /// <summary>Runs Awake on the object's behaviours that have not woken, unless a scene is being built.</summary>
        internal static void Wake(GameObject go)
        {
            if (building || !go.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                b.awoken = true;
                Call(b, "Awake", null);
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                Wake(child.gameObject);
            }
        }

        /// <summary>Runs one frame of 1/60 s of unscaled time.</summary>
        public static void Frame()
        {
            SynchronizationContext.SetSynchronizationContext(mainThread);
            Time.frameCount++;
            Time.realtimeSinceStartup += 1f / 60f;
            Time.deltaTime = 1f / 60f * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Running().Where(b => !b.started).ToList())
            {
                b.started = true;
                Call(b, "Start", null);
            }
            while (fixedTime + Time.fixedDeltaTime <= Time.time + 1e-6)
            {
                fixedTime += Time.fixedDeltaTime;
                CallAll("FixedUpdate");
                foreach (KeyValuePair<GameObject, Collider> contact in Physics.contacts.ToList())
                {
                    if (contact.Key.activeInHierarchy)
                    {
                        contact.Key.SendMessage("OnTriggerStay", contact.Value);
                    }
                }
            }
            CallAll("Update");
            KeyValuePair<SendOrPostCallback, object>[] posted;
            lock (mainThread.posted)
            {
                posted = mainThread.posted.ToArray();
                mainThread.posted.Clear();
            }
            foreach (KeyValuePair<SendOrPostCallback, object> p in posted)
            {
                p.Key(p.Value);
            }
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.gameObject.activeInHierarchy && r.steppedFrame != Time.frameCount && Time.time >= r.resumeAt - 1e-5)
                {
                    Step(r);
                }
            }
            CallAll("LateUpdate");
            if (loading != null)
            {
                loading.Advance();
            }
        }

        /// <summary>Runs frames for that many seconds, 60 a second; while an async method of the game awaits, each takes its real 1/60 s.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60f); i++)
            {
                if (mainThread.running > 0)
                {
                    Thread.Sleep(1000 / 60);
                }
                Frame();
            }
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.awoken);
        }

        static void CallAll(string method)
        {
            foreach (MonoBehaviour b in Running().Where(b => b.started).ToList())
            {
                if (b.isActiveAndEnabled)
                {
                    Call(b, method, null);
                }
            }
        }

        /// <summary>Calls a behaviour's method by name, public or not, passing the value where it takes one.</summary>
        internal static void Call(MonoBehaviour b, string method, object value)
        {
            string key = b.GetType().FullName + "." + method;
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method);
                }
                methods[key] = m;
            }
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        static void Step(Routine r)
        {
            r.steppedFrame = Time.frameCount;
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
        }

        /// <summary>Prints what a screen would show, one line each; a line that repeats the one before is not printed again.</summary>
        public static void Show(string line)
        {
            if (building || line == lastLine)
            {
                return;
            }
            lastLine = line;
            Console.WriteLine(line);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
        public static float time;
        public static float fixedDeltaTime = 0.02f;
        public static float realtimeSinceStartup;
        public static int frameCount;
    }

    public class YieldInstruction
    {
    }

    public class Coroutine : YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode
    {
        None,
        E,
        R,
        Escape
    }

    public static class Input
    {
        /// <summary>The keys held through the next frame; the player sets and clears them.</summary>
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Show(message + "");
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
        {
        }
    }

    public static class Application
    {
        /// <summary>Set once the game has asked to quit; the player ends after that frame.</summary>
        public static bool quitRequested;

        public static void OpenURL(string url)
        {
            Engine.Show("Opening " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
            Engine.Show("The game quits");
        }
    }

    public enum ConnectionTesterStatus
    {
        Undetermined
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;

        public Scene(string name)
        {
            this.name = name;
        }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return Engine.activeScene;
        }

        /// <summary>Unloads the current scene's objects, then builds and wakes the scene of that index.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.loading = null;
            Engine.Load(sceneBuildIndex);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            Engine.loading = new AsyncOperation(sceneBuildIndex);
            return Engine.loading;
        }
    }
}

namespace UnityEngine
{
    /// <summary>Progress rises each frame to 0.9 and holds there until allowSceneActivation; then the scene loads.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public float progress;
        public bool allowSceneActivation = true;
        public bool isDone;
        int sceneBuildIndex;

        internal AsyncOperation(int sceneBuildIndex)
        {
            this.sceneBuildIndex = sceneBuildIndex;
        }

        internal void Advance()
        {
            if (progress < 0.9f)
            {
                progress = Math.Min(0.9f, progress + 0.3f);
            }
            else if (allowSceneActivation)
            {
                Engine.loading = null;
                Engine.Load(sceneBuildIndex);
                progress = 1f;
                isDone = true;
            }
        }
    }
}
