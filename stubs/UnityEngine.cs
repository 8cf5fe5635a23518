// Stand-in for the Unity engine (UnityEngine): the objects, components and services that the table scripts call,
// and Unity's frame loop (EngineLoop), which the host drives on simulated game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject;
            // Only a GameObject is copied: passing a component gives null in this stub, while
            // Unity clones its GameObject and returns the copied component.
            return source == null ? null : source.Clone(null) as T;
        }

        public static void Destroy(Object obj)
        {
            if (obj)
            {
                EngineLoop.doomed.Add(obj);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        /// <summary>
        /// Any string is taken as a tag here; Unity throws when the tag is not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            EngineLoop.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            EngineLoop.Refresh(this);
        }

        public T GetComponent<T>()
        {
            // The Transform is not in the component list, so GetComponent<Transform>() gives null
            // here, unlike Unity.
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            EngineLoop.Refresh(this);
            return component;
        }

        public static GameObject Find(string name)
        {
            // Only an exact name matches here; Unity's Find also accepts a path such as
            // Parent/Child.
            return EngineLoop.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineLoop.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }

        // Instantiate: a copy with copies of its components and children; only the copied root is named "(Clone)".
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.active = active;
            copy.tag = tag;
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            copy.transform.parent = parent;
            foreach (Component component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(copy.transform);
            }
            if (parent == null)
            {
                EngineLoop.Refresh(copy);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;
        internal bool enabledCalled;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.started = false;
            copy.enabledCalled = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                EngineLoop.Refresh(gameObject);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Unity returns a Coroutine handle, and deactivating the owner's GameObject stops its
        /// coroutines there; here nothing is returned, and only destroying the owner ends the
        /// routine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(CallLater(methodName, time));
        }

        IEnumerator CallLater(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            EngineLoop.Send(this, methodName);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Positions are kept in world space, so setting the parent keeps the position.
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                EngineLoop.Refresh(gameObject);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetSiblingIndex(int index)
        {
            // A root object has no parent list here, so this throws on it; Unity also orders root
            // objects.
            List<Transform> siblings = parentTransform.children;
            siblings.Remove(this);
            siblings.Insert(Math.Min(index, siblings.Count), this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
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

    public struct Color
    {
        public float a;
    }

    // A renderer's parts: they draw nothing here.
    public class Camera : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Play, Stop and Clear do nothing here; in Unity they start, stop and clear the particle
        /// emission.
        /// </summary>
        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void Clear()
        {
        }
    }

    public class TextAsset : Object
    {
    }

    public class Sprite : Object
    {
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        LinuxPlayer,
        Android
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AndarBahar");

        /// <summary>
        /// Unity's persistentDataPath is read-only; here the host can set it, and reading it
        /// creates the folder.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(dataPath).FullName; }
            set { dataPath = value; }
        }

        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    // Android's Java bridge: only the Android branch calls it, and this stand-in is never Android.
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            throw new PlatformNotSupportedException(className);
        }

        public T GetStatic<T>(string fieldName)
        {
            throw new PlatformNotSupportedException();
        }

        public T Call<T>(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException();
        }

        public void Call(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException();
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException();
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only and lost at exit, unlike Unity, which saves PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string fieldName, int i)
        {
            fields[fieldName] = i.ToString();
        }
    }

    // A real HTTP POST of the form; a coroutine that yields it resumes once it has finished.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task request;

        public string text { get; private set; }

        public string error { get; private set; }

        public bool isDone
        {
            get { return request.IsCompleted; }
        }

        public WWW(string url, WWWForm form)
        {
            request = Post(url, form);
        }

        async Task Post(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
                text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        internal void Wait()
        {
            request.Wait();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Reads the build output's Resources folder: "cards/5" is Resources/cards/5.png.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            // Only a .png counts and only a Sprite is made, so Load<T> for any other T gives null
            // here; Unity loads whatever asset type is stored under Resources.
            bool found = File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
            return found ? new Sprite { name = Path.GetFileName(path) } as T : null;
        }

        // A prefab: a GameObject outside the scene, with an Image of the sprite of that name.
        public static Object Load(string path)
        {
            Sprite sprite = Load<Sprite>(path);
            if (sprite == null)
            {
                return null;
            }
            GameObject prefab = new GameObject(sprite.name);
            EngineLoop.objects.Remove(prefab);
            prefab.AddComponent<Image>().sprite = sprite;
            return prefab;
        }
    }

    // Unity's frame loop, driven by the host: each frame runs Start once, then Update, of every active behaviour,
    // resumes the coroutines whose wait is over, then destroys what Destroy named. Game time is simulated: no sleeping.
    public static class EngineLoop
    {
        public const float frameTime = 0.02f;
        static long frames;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double since;
        }

        static double time
        {
            get { return frames * (double)frameTime; }
        }

        public static void Advance(float seconds)
        {
            for (long i = (long)Math.Round(seconds / frameTime); i > 0; i--)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frames++;
            // Awake, FixedUpdate, LateUpdate and OnDestroy are never sent in this loop, unlike
            // Unity.
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in live)
            {
                Send(behaviour, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                if (wait == null || time >= routine.since + wait.seconds - 1e-6)
                {
                    (routine.body.Current as WWW)?.Wait();
                    Step(routine);
                }
            }
            while (doomed.Count > 0)
            {
                Object obj = doomed[0];
                doomed.RemoveAt(0);
                Kill(obj);
            }
        }

        // Destroys every object at once, so that the next scene starts empty.
        public static void Clear()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Kill(obj);
            }
            doomed.Clear();
            routines.Clear();
            frames = 0;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (routine.owner && routine.body.MoveNext())
            {
                routine.since = time;
            }
            else
            {
                routines.Remove(routine);
            }
        }

        // Calls a script's message method, private ones too, where the script has one.
        internal static void Send(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        // OnEnable for each behaviour that has become active and enabled, OnDisable for each that no longer is.
        internal static void Refresh(GameObject obj)
        {
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToArray())
            {
                bool on = behaviour.enabled && !behaviour.destroyed && obj.activeInHierarchy;
                if (on != behaviour.enabledCalled)
                {
                    behaviour.enabledCalled = on;
                    Send(behaviour, on ? "OnEnable" : "OnDisable");
                }
            }
            foreach (Transform child in obj.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        static void Kill(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            Component component = obj as Component;
            if (!obj)
            {
                return;
            }
            if (gameObject != null)
            {
                MarkDestroyed(gameObject);
                Refresh(gameObject);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
            }
            else
            {
                component.destroyed = true;
                Refresh(component.gameObject);
                component.gameObject.components.Remove(component);
            }
        }

        static void MarkDestroyed(GameObject obj)
        {
            obj.destroyed = true;
            objects.Remove(obj);
            foreach (Component component in obj.components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in obj.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }
    }
}
