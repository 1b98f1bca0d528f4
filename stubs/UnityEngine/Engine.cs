// Stand-in for the Unity engine's object model and frame loop (UnityEngine): GameObjects,
// components, transforms, prefabs, coroutines and the script lifecycle. Not Unity's code; written
// from what the scripts in src/ call. Engine is this stand-in's own entry point for the player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        // A prefab is a builder function: each copy is built anew and made live.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject made by Engine.Build can be copied here, because the copy comes
            // from rerunning its builder. Changes made to the original since it was built are
            // lost, and a component given as the original fails. Unity clones the object as it
            // stands and accepts components too.
            GameObject copy = Engine.Build((original as GameObject).builder);
            Engine.MakeLive(copy);
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Func<GameObject> builder;
        internal bool live;

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            // Every GameObject gets a RectTransform here, unlike Unity, where only UI objects
            // carry one and the rest a plain Transform.
            transform = new RectTransform();
            Attach(transform);
            live = Engine.building == 0;
            if (live) Engine.roots.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            // No OnEnable or OnDisable is called here, and deactivating does not stop the object's
            // coroutines; Unity calls both and stops its coroutines when it goes inactive.
            if (live && value) Engine.Awaken(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Inactive children are searched as well here, unlike Unity, whose GetComponentInChildren
        /// skips components on inactive GameObjects by default.
        /// </summary>
        public T GetComponentInChildren<T>() =>
            GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent required in typeof(T).GetCustomAttributes<RequireComponent>())
            {
                if (!components.Any(required.type.IsInstanceOfType)) Attach((Component)Activator.CreateInstance(required.type));
            }
            T component = new T();
            Attach(component);
            if (live && activeInHierarchy) Engine.Awaken(this);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        /// <summary>
        /// Matches whole names only, so a path such as "Parent/Child" finds nothing here, unlike
        /// Unity, which follows such paths; as in Unity, inactive objects are not found.
        /// </summary>
        public static GameObject Find(string name) => Engine.LiveObjects().FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool awoken, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            coroutine.Step();
            if (!coroutine.done) Engine.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position { get; set; }
        public Vector3 localPosition { get; set; }

        /// <summary>
        /// worldPositionStays is ignored here, and position and localPosition are separate values
        /// that parenting never changes; Unity keeps the two in step through the parent.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parent != null) parent.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            else if (gameObject.live) Engine.roots.Add(gameObject);
        }

        /// <summary>
        /// Looks only at direct children with the exact name, unlike Unity's Transform.Find, which
        /// also takes a path through descendants.
        /// </summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }

    public class CustomYieldInstruction
    {
        public virtual bool keepWaiting => false;
    }

    public class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waiting;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Waiting => waiting is CustomYieldInstruction instruction && instruction.keepWaiting;

        internal void Step()
        {
            waiting = null;
            while (!done && !owner.destroyed)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    // As in Unity, an exception in a coroutine is logged and that coroutine ends.
                    Console.WriteLine(e);
                    break;
                }
                if (!moved)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                // Any other yielded value waits one frame here, or waits while a
                // CustomYieldInstruction keeps waiting; Unity also waits for a yielded Coroutine
                // to end.
                waiting = top.Current;
                return;
            }
            done = true;
        }
    }

    /// <summary>
    /// The stand-in's own control: the live scene, the execution order, the prefabs that
    /// Resources serves, and the frame loop that the player runs.
    /// </summary>
    public static class Engine
    {
        public static List<Type> ExecutionOrder = new List<Type>();
        public static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
        public static bool QuitRequested;

        internal static int building;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Component> startQueue = new List<Component>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static IReadOnlyList<GameObject> Roots => roots;

        /// <summary>A prefab: runs the builder with every object it creates inert; Instantiate runs it again for each copy.</summary>
        public static GameObject Build(Func<GameObject> builder)
        {
            building++;
            try
            {
                GameObject built = builder();
                built.builder = builder;
                return built;
            }
            finally
            {
                building--;
            }
        }

        /// <summary>
        /// Loads a scene as a fresh start, as Unity's domain reload would: the scripts' statics and
        /// the stand-ins' own state are reset, then the scene's objects awake.
        /// </summary>
        public static void LoadScene(Func<GameObject> buildScene)
        {
            roots.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            startQueue.Clear();
            keysDown.Clear();
            Prefabs.Clear();
            QuitRequested = false;
            Time.timeScale = 1;
            Soomla.Store.SoomlaStore.Reset();
            Firebase.Messaging.FirebaseMessaging.Reset();
            Facebook.Unity.FB.IsInitialized = false;
            Assembly stubs = typeof(Engine).Assembly;
            foreach (Type type in AppDomain.CurrentDomain.GetAssemblies().Where(a => a != stubs && a.GetReferencedAssemblies().Any(r => r.Name == stubs.GetName().Name))
                .SelectMany(a => a.GetTypes()).Where(t => typeof(MonoBehaviour).IsAssignableFrom(t)))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                {
                    field.SetValue(null, null);
                }
            }
            MakeLive(Build(buildScene));
        }

        internal static void MakeLive(GameObject root)
        {
            foreach (GameObject o in Tree(root)) o.live = true;
            roots.Add(root);
            Awaken(root);
        }

        internal static IEnumerable<GameObject> Tree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));

        /// <summary>Every live object, active in the hierarchy, in drawing order.</summary>
        public static IEnumerable<GameObject> LiveObjects() =>
            roots.ToList().SelectMany(Tree).Where(o => o.activeInHierarchy);

        static int Order(Component c)
        {
            int index = ExecutionOrder.IndexOf(c.GetType());
            return index < 0 ? ExecutionOrder.Count : index;
        }

        static List<Component> Sorted(IEnumerable<Component> components) => components.OrderBy(Order).ToList();

        internal static void Awaken(GameObject root)
        {
            foreach (Component c in Sorted(Tree(root).Where(o => o.activeInHierarchy).SelectMany(o => o.components.ToList()).Where(c => !c.awoken)))
            {
                c.awoken = true;
                Call(c, "Awake");
                startQueue.Add(c);
            }
        }

        static object Call(Component c, string method)
        {
            if (c.destroyed) return null;
            MethodInfo info = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                return info?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, an exception in a script is logged and the frame goes on.
                Console.WriteLine(e.InnerException);
                return null;
            }
        }

        static bool Idle => !startQueue.Any(c => c.gameObject.activeInHierarchy) && coroutines.Count == 0 && destroyQueue.Count == 0;

        public static void KeyDown(KeyCode key) => keysDown.Add(key);

        static void Frame()
        {
            while (startQueue.Count > 0)
            {
                List<Component> starting = Sorted(startQueue.Where(c => c.gameObject.activeInHierarchy));
                if (starting.Count == 0) break;
                startQueue.RemoveAll(starting.Contains);
                foreach (Component c in starting)
                {
                    c.started = true;
                    if (Call(c, "Start") is IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
                }
            }
            foreach (Component c in Sorted(LiveObjects().SelectMany(o => o.components.ToList())))
            {
                if (c.started) Call(c, "Update");
            }
            keysDown.Clear();
            foreach (Coroutine coroutine in coroutines.ToList().Where(c => !c.Waiting)) coroutine.Step();
            coroutines.RemoveAll(c => c.done);
            List<Object> destroying = destroyQueue.ToList();
            destroyQueue.Clear();
            foreach (Object obj in destroying)
            {
                if (obj is Component component)
                {
                    Call(component, "OnDestroy");
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
                else if (obj is GameObject go && !go.destroyed)
                {
                    foreach (GameObject o in Tree(go))
                    {
                        foreach (Component c in o.components) Call(c, "OnDestroy");
                        o.components.ForEach(c => c.destroyed = true);
                        o.destroyed = true;
                    }
                    go.transform.SetParent(null, false);
                    roots.Remove(go);
                }
            }
            startQueue.RemoveAll(c => c.destroyed);
        }

        /// <summary>Runs frames until nothing waits to start, run or be destroyed, or the time is up.</summary>
        public static void RunUntilIdle(int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Two idle frames in a row: every Update has also seen what the last change left.
            for (int quiet = 0; quiet < 2 && !QuitRequested && DateTime.Now < end; quiet = Idle ? quiet + 1 : 0)
            {
                Frame();
                if (coroutines.Count > 0 && coroutines.All(c => c.Waiting)) Thread.Sleep(5);
            }
        }
    }
}
