// Stand-in for the Unity engine: the player loop, scenes, time, input, files and logs, in their plainest form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine.UI;

namespace UnityEngine
{
    // Does Unity's part: holds the build list and the scene's objects, and runs the frames.
    public static class Engine
    {
        public const float step = 0.1f;
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static int activeScene, pendingScene = -1;
        internal static AsyncOperation operation;
        private static Action[] buildList;
        private static readonly List<Routine> routines = new List<Routine>();
        private static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        private static int frameCount;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wait;
            public int frame;
        }

        public static void Boot(Action[] scenes)
        {
            buildList = scenes;
            objects.Clear();
            routines.Clear();
            quit = false;
            operation = null;
            Time.timeScale = 1;
            Load(0);
        }

        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        public static bool Click(string name)
        {
            var button = Live().Where(gameObject => gameObject.name == name).Select(gameObject => gameObject.GetComponent<Button>()).FirstOrDefault(found => found != null && found.enabled);
            if (button != null)
            {
                Guard(button.onClick.Invoke);
            }
            return button != null;
        }

        public static void Run(float seconds)
        {
            for (float time = 0; time < seconds - step / 2 && !quit; time += step)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frameCount++;
            // Every frame lasts exactly 0.1 s of unscaled time times timeScale, where Unity
            // measures the real frame time.
            Time.deltaTime = step * Time.timeScale;
            Awake(Live().SelectMany(gameObject => gameObject.components));
            foreach (var behaviour in Running().Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                Message(behaviour, "Start");
            }
            foreach (var behaviour in Running())
            {
                Message(behaviour, "Update");
            }
            // A routine started in this frame waits for the next; else it counts its wait down and goes on.
            foreach (var routine in routines.ToList())
            {
                // A routine stops only when its object is destroyed; Unity also stops it when the
                // object is deactivated.
                if (routine.owner.gameObject.destroyed)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame != frameCount && (routine.wait -= Time.deltaTime) <= 0.001f && !Resume(routine))
                {
                    routines.Remove(routine);
                }
            }
            Triggers();
            DestroyNow();
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
            else if (operation != null && operation.allowSceneActivation)
            {
                Load(operation.sceneIndex);
                operation.isDone = true;
                operation = null;
            }
            keys.Clear();
        }

        public static string Screen(bool sprites)
        {
            var screen = new StringBuilder("== " + buildList[activeScene].Method.DeclaringType.Name + "\n");
            foreach (var gameObject in Live())
            {
                foreach (var component in gameObject.components)
                {
                    if (component is Text text && text.enabled)
                    {
                        screen.AppendLine(gameObject.name + ": " + text.text);
                    }
                    else if (component is Slider slider)
                    {
                        screen.AppendLine(gameObject.name + ": " + slider.value);
                    }
                    else if (component is Button button && button.enabled)
                    {
                        screen.AppendLine("[" + gameObject.name + "]");
                    }
                    else if (component is SpriteRenderer renderer && sprites)
                    {
                        screen.AppendLine(gameObject.name + ": " + renderer.sprite?.name + " at " + gameObject.transform.position);
                    }
                }
            }
            return screen.ToString();
        }

        internal static List<GameObject> Live() => objects.Where(gameObject => gameObject.activeInHierarchy).ToList();

        internal static void Awake(IEnumerable<Component> components)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    Message(behaviour, "Awake");
                }
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body, frame = frameCount };
            if (Resume(routine))
            {
                routines.Add(routine);
            }
        }

        private static bool Resume(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return false;
                }
                // Any yielded value other than WaitForSeconds, an AsyncOperation included, waits
                // one frame here; Unity waits for the operation to finish.
                routine.wait = routine.body.Current is WaitForSeconds wait ? wait.seconds : 0;
                return true;
            }
            catch (Exception exception)
            {
                Log(exception);
                return false;
            }
        }

        // The active and enabled behaviours, each one checked again when its turn comes.
        private static IEnumerable<MonoBehaviour> Running()
        {
            return Live().SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList()
                .Where(behaviour => behaviour.enabled && behaviour.gameObject.activeInHierarchy);
        }

        private static void Message(MonoBehaviour behaviour, string message, params object[] parameters)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                Guard(() => method.Invoke(behaviour, parameters));
            }
        }

        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                Log(exception is TargetInvocationException ? exception.InnerException : exception);
            }
        }

        private static void Log(Exception exception)
        {
            Debug.LogError(exception.GetType().Name + ": " + exception.Message);
        }

        /// <summary>
        /// Any two enabled overlapping boxes get OnTriggerEnter2D here. Unity would also need a
        /// Rigidbody2D and isTrigger. No stay or exit messages are sent, and rotation and scale are
        /// ignored.
        /// </summary>
        private static void Triggers()
        {
            // As in Unity, where physics comes after Start: a box counts once its object has started, until it is destroyed.
            var boxes = Live().Select(gameObject => gameObject.GetComponent<BoxCollider2D>()).Where(box => box != null && box.enabled
                && box.gameObject.components.OfType<MonoBehaviour>().All(behaviour => behaviour.started) && !toDestroy.Any(box.gameObject.IsUnder)).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    if (Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y)
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(behaviour => Message(behaviour, "OnTriggerEnter2D", b));
                            b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(behaviour => Message(behaviour, "OnTriggerEnter2D", a));
                        }
                    }
                }
            }
            touching = now;
        }

        private static void DestroyNow()
        {
            var doomed = toDestroy.ToList();
            toDestroy.Clear();
            Remove(gameObject => doomed.Any(gameObject.IsUnder));
        }

        private static void Remove(Func<GameObject, bool> which)
        {
            foreach (var gameObject in objects.Where(which).ToList())
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
        }

        private static void Load(int index)
        {
            pendingScene = -1;
            Remove(gameObject => !gameObject.root.kept);
            activeScene = index;
            buildList[index]();
            Awake(Live().SelectMany(gameObject => gameObject.components));
            DestroyNow();
        }
    }

    /// <summary>
    /// Only these five keys exist, far fewer than Unity's KeyCode.
    /// </summary>
    public enum KeyCode
    {
        W, A, S, D, Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public bool allowSceneActivation = true;
        public bool isDone;
        internal int sceneIndex;

        /// <summary>
        /// Progress stays at 0.9 until the load finishes, where Unity's climbs from 0 to 0.9 while
        /// loading.
        /// </summary>
        public float progress => isDone ? 1 : 0.9f;
    }

    public static class Application
    {
        private static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program");

        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(dataPath).FullName;
            // Unity's persistentDataPath is read-only; this setter, and making the folder on each
            // read, belong to the stub.
            set => dataPath = value;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Unlike Unity's JsonUtility, this writes public properties but not private
        /// [SerializeField] fields.
        /// </summary>
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.operation = new AsyncOperation { sceneIndex = sceneBuildIndex };
    }
}
