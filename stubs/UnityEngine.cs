// Stand-in for the Unity engine (namespace UnityEngine): plain, in-memory and deterministic. It keeps objects,
// components, the lifecycle calls, a frame loop that the host drives (EngineLoop), coroutines, PlayerPrefs, a
// seedable Random and the math the game's scripts use. Nothing is rendered, no physics runs, no sound plays:
// the calls that would show something to a player print a line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the engine: frames, printed lines, the objects alive, a reset.</summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<KeyValuePair<float, Object>> delayedDestroy = new List<KeyValuePair<float, Object>>();
        public static readonly List<string> Lines = new List<string>();
        /// <summary>Where printed lines go besides Lines (the console for a run).</summary>
        public static Action<string> Output;
        public static bool InFrame { get; private set; }

        public static void Print(string line)
        {
            Lines.Add(line);
            Output?.Invoke(line);
        }

        public static IEnumerable<GameObject> AllObjects => objects.ToArray();

        /// <summary>Forgets every object, pref, press and time: a fresh engine.</summary>
        public static void Reset()
        {
            // What a reset forgets compares equal to null, as a destroyed object does.
            foreach (var go in objects) { go.isDestroyed = true; foreach (var c in go.components) c.isDestroyed = true; }
            objects.Clear(); behaviours.Clear(); pendingDestroy.Clear(); delayedDestroy.Clear(); Lines.Clear();
            PlayerPrefs.DeleteAll();
            Time.Reset();
            Random.InitState(0);
            Input.Reset();
            Application.Reset();
            SceneManagement.SceneManager.Reset();
            AudioListener.volume = 1f;
            Screen.width = 1920; Screen.height = 1080; Screen.fullScreen = true; Screen.sleepTimeout = 0;
            MusicPlayer.alert = 0;
            Social.SignOut();
            Monetization.Monetization.Unready.Clear();
            RCC_CarControllerV3.CAR_SPEED = 0f; RCC_Camera.CHANGE_CAM = 0; RCC_Camera.POLICE_SIREN = false;
            RCC_MobileButtons.GUDOK_PLAY = 0; RCC_MobileButtons.FLUID_PLAY = false;
            TOD_Time.GAME_HOUR = 12f; TOD_Time.SET_HOUR = 0; TOD_Time.ADD_18HOUR = 0;
            RCC_Settings.settings = null;
            RenderSettings.ambientLight = new Color();
            QualitySettings.vSyncCount = 0; QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable; QualitySettings.SetQualityLevel(0);
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, then the destroyed objects go.</summary>
        public static void Frame()
        {
            // Only Start, Update and LateUpdate are called from this loop. FixedUpdate and trigger
            // messages such as OnTriggerStay and OnTriggerExit run only when something calls Call,
            // whereas Unity raises them from its physics step.
            InFrame = true;
            Time.Advance();
            Input.BeginFrame();
            foreach (var b in behaviours.ToArray())
                if (!b.started && b.isActiveAndEnabled && !b.isDestroyed) { b.started = true; b.Call("Start"); }
            foreach (var b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.isDestroyed) b.Call("Update");
            foreach (var m in behaviours.OfType<MonoBehaviour>().ToArray())
                if (!m.isDestroyed) m.RunCoroutines();
            foreach (var b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.isDestroyed) b.Call("LateUpdate");
            foreach (var d in delayedDestroy.ToArray())
                if (d.Key <= Time.time) { delayedDestroy.Remove(d); pendingDestroy.Add(d.Value); }
            InFrame = false;
            Input.EndFrame();
            Flush();
        }

        /// <summary>Destroys what Destroy asked for: at the end of a frame, or after a host's call.</summary>
        public static void Flush()
        {
            while (pendingDestroy.Count > 0)
            {
                var o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                o.DestroyNow();
            }
        }

        public static void Error(object where, string method, Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Print("[exception] " + where.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message);
        }
    }

    public class Object
    {
        private string _name = "";
        internal bool isDestroyed;
        private static int nextId = 1;
        private readonly int id = nextId++;

        public virtual string name { get { return _name; } set { _name = value; } }
        public override string ToString() { return name; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = x is null || x.isDestroyed, yn = y is null || y.isDestroyed;
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.isDestroyed; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && isDestroyed; }
        public override int GetHashCode() { return id; }

        /// <summary>A copy of an asset; GameObject and Component override this with a copy of the whole object.</summary>
        internal virtual Object CloneObject(Transform parent, Vector3? position, Quaternion? rotation) { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)original.CloneObject(null, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)original.CloneObject(null, position, rotation);
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            if (t > 0f) EngineLoop.delayedDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
            else if (!EngineLoop.pendingDestroy.Contains(obj)) EngineLoop.pendingDestroy.Add(obj);
        }
        internal virtual void DestroyNow() { isDestroyed = true; }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        /// <summary>
        /// Results come in the order the objects were created, so FindObjectOfType gives the
        /// earliest match. Unity does not promise any order.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in EngineLoop.objects)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool _activeSelf = true;
        /// <summary>
        /// Any string is taken as a tag here, unlike Unity, which throws when a tag that is not
        /// defined is set.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>Set by the host on objects that stand for a scene's objects: GetComponent adds what is asked for.</summary>
        public bool handsOutComponents;

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            EngineLoop.objects.Add(this);
            foreach (var type in types) AddComponent(type);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get { return !isDestroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // A destroyed object ignores the call here, where Unity throws a
            // MissingReferenceException.
            if (_activeSelf == value || isDestroyed) return;
            bool was = activeInHierarchy;
            _activeSelf = value;
            if (was != activeInHierarchy) HierarchyChanged(!was);
        }

        /// <summary>This object and its active children have turned active (or inactive) in the hierarchy.</summary>
        internal void HierarchyChanged(bool nowActive)
        {
            foreach (var c in components.ToArray())
            {
                if (!(c is Behaviour b) || b.isDestroyed || activeInHierarchy != nowActive) continue;
                if (nowActive) b.Activated(); else b.Deactivated();
            }
            foreach (var child in transform.children.ToArray())
                if (child.gameObject._activeSelf && !child.isDestroyed) child.gameObject.HierarchyChanged(nowActive);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        /// <summary>A collider asked for as such is a box, as a scene's colliders are of one kind or another.</summary>
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type == typeof(Collider) ? typeof(BoxCollider) : type, true);
            Attach(c);
            return c;
        }
        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is Behaviour b)
            {
                EngineLoop.behaviours.Add(b);
                if (activeInHierarchy) b.Activated();
            }
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c) && !c.isDestroyed) return c;
            // With this flag set, a lookup that finds nothing adds the component and returns it.
            // Unity's GetComponent returns null instead and never adds anything.
            if (handsOutComponents && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !isDestroyed)
                return AddComponent(type);
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => c is T && !c.isDestroyed).Cast<T>().ToArray(); }

        /// <summary>
        /// An active object by name. A path "A/B/C" starts from an active object A (a root where a "/" leads) and
        /// follows its children by name, as Transform.Find does, whether they are active or not.
        /// </summary>
        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            var names = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = string.Join("/", names.Skip(1));
            foreach (var go in EngineLoop.objects)
            {
                if (!go.activeInHierarchy || go.name != names[0]) continue;
                if (rooted && go.transform.parent != null) continue;
                var t = rest.Length == 0 ? go.transform : go.transform.Find(rest);
                if (t != null) return t.gameObject;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        /// <summary>
        /// A tag that no object carries gives an empty array here, even when it is not defined.
        /// Unity throws when the tag is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineLoop.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }

        internal override Object CloneObject(Transform parent, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<object, object>();
            var copy = CopyTree(this, map, name + "(Clone)");
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) c.Remap(map);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            copy.SetActive(_activeSelf);
            return copy;
        }

        /// <summary>Copies the tree with the root inactive, so that nothing wakes before the copy is whole.</summary>
        private static GameObject CopyTree(GameObject from, Dictionary<object, object> map, string name)
        {
            var go = new GameObject(name);
            go._activeSelf = false;
            go.tag = from.tag; go.handsOutComponents = from.handsOutComponents;
            map[from] = go;
            map[from.transform] = go.transform;
            go.transform.localPosition = from.transform.localPosition;
            go.transform.localRotation = from.transform.localRotation;
            go.transform.localScale = from.transform.localScale;
            foreach (var c in from.components)
            {
                if (c is Transform || c.isDestroyed) continue;
                var copy = c.Copy();
                map[c] = copy;
                go.Attach(copy);
            }
            foreach (var child in from.transform.children.ToArray())
            {
                if (child.isDestroyed) continue;
                var cc = CopyTree(child.gameObject, map, child.name);
                cc.transform.SetParent(go.transform, false);
                cc._activeSelf = child.gameObject._activeSelf;
            }
            return go;
        }

        internal override void DestroyNow()
        {
            if (isDestroyed) return;
            bool was = activeInHierarchy;
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray())
            {
                if (c is Behaviour b && was && b.enabled && b.awoken) b.Deactivated();
                if (c is Behaviour b2 && b2.awoken) b2.Call("OnDestroy");
                c.isDestroyed = true;
                if (c is Behaviour b3) EngineLoop.behaviours.Remove(b3);
            }
            isDestroyed = true;
            transform.parent?.children.Remove(transform);
            EngineLoop.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>
        /// MemberwiseClone copies every instance field, private and non-serialized ones included.
        /// Unity's Instantiate copies only serialized fields and leaves the others at their field
        /// initializers' values.
        /// </summary>
        internal virtual Component Copy() { return (Component)MemberwiseClone(); }

        /// <summary>After a copy: references into the copied tree point at the copies, arrays are the copy's own.</summary>
        internal void Remap(Dictionary<object, object> map)
        {
            for (var type = GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.DeclaringType.Assembly == typeof(Component).Assembly && f.FieldType != typeof(string) && !f.FieldType.IsValueType
                        && !typeof(Object).IsAssignableFrom(f.FieldType) && !f.FieldType.IsArray) continue;
                    var v = f.GetValue(this);
                    // Only single Object fields and Object arrays are pointed at the copies. A
                    // List of objects, or any other reference field of a game script, stays shared
                    // with the original, whereas Unity serializes such a list into the copy.
                    if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(this, m);
                    else if (v is Object[] arr)
                    {
                        var copy = (Object[])arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (!(copy[i] is null) && map.TryGetValue(copy[i], out var mi)) copy[i] = (Object)mi;
                        f.SetValue(this, copy);
                    }
                }
        }

        internal override Object CloneObject(Transform parent, Vector3? position, Quaternion? rotation)
        {
            var go = (GameObject)gameObject.CloneObject(parent, position, rotation);
            int index = gameObject.components.IndexOf(this);
            return go.components[index];
        }

        internal override void DestroyNow()
        {
            if (isDestroyed) return;
            // Destroying a Transform here destroys its whole object. Unity refuses to destroy a
            // Transform and logs an error instead.
            if (this is Transform) { gameObject.DestroyNow(); return; }
            if (this is Behaviour b)
            {
                if (b.enabled && gameObject.activeInHierarchy && b.awoken) b.Deactivated();
                if (b.awoken) b.Call("OnDestroy");
                EngineLoop.behaviours.Remove(b);
            }
            isDestroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (gameObject == null || !gameObject.activeInHierarchy || !awoken) return;
                if (value) Call("OnEnable"); else Call("OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && gameObject != null && gameObject.activeInHierarchy; } }

        internal virtual void Activated()
        {
            if (!awoken) { awoken = true; Call("Awake"); }
            if (_enabled && gameObject.activeInHierarchy && !isDestroyed) Call("OnEnable");
        }
        internal virtual void Deactivated()
        {
            if (_enabled && awoken) Call("OnDisable");
        }

        internal override Component Copy()
        {
            var c = (Behaviour)base.Copy();
            c.awoken = false; c.started = false;
            return c;
        }

        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[(type, name)] = m;
            return m;
        }

        /// <summary>Calls a message method (Awake, Update, OnTriggerEnter...) if the script has it; an error is printed, as the engine logs it.</summary>
        public void Call(string method, object arg = null)
        {
            var m = Find(GetType(), method);
            if (m == null) return;
            try
            {
                var result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator routine && this is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (Exception e) { EngineLoop.Error(this, method, e); }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waiting;
        internal float until;
        internal int frame;
        internal bool done;
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForSecondsRealtime : YieldInstruction { internal float seconds; public WaitForSecondsRealtime(float time) { seconds = time; } }
    public class AsyncOperation : YieldInstruction { }

    public class MonoBehaviour : Behaviour
    {
        private List<Coroutine> routines = new List<Coroutine>();

        internal override Component Copy()
        {
            var c = (MonoBehaviour)base.Copy();
            c.routines = new List<Coroutine>();
            return c;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine();
            if (!gameObject.activeInHierarchy)
            {
                EngineLoop.Print("[error] Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                co.done = true;
                return co;
            }
            co.stack.Push(routine);
            routines.Add(co);
            Step(co);
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.done = true; routines.Remove(routine); } }
        public void StopAllCoroutines() { foreach (var co in routines.ToArray()) StopCoroutine(co); }

        internal override void Deactivated()
        {
            base.Deactivated();
            if (!gameObject.activeInHierarchy) StopAllCoroutines();
        }

        private bool Ready(Coroutine co)
        {
            switch (co.waiting)
            {
                case null: return Time.frameCount > co.frame;
                case WaitForSeconds _: return Time.time >= co.until;
                case WaitForSecondsRealtime _: return Time.unscaledTime >= co.until;
                case Coroutine other: return other.done;
                default: return Time.frameCount > co.frame;
            }
        }

        internal void RunCoroutines()
        {
            foreach (var co in routines.ToArray())
                if (!co.done && Ready(co) && !isDestroyed) Step(co);
        }

        private void Step(Coroutine co)
        {
            while (co.stack.Count > 0 && !co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { EngineLoop.Error(this, "coroutine", e); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waiting = y;
                co.frame = Time.frameCount;
                if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
                if (y is WaitForSecondsRealtime r) co.until = Time.unscaledTime + r.seconds;
                if (y is Coroutine other && other.done) continue;
                return;
            }
            co.done = true;
            routines.Remove(co);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            var pos = position; var rot = rotation;
            bool was = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            if (was != gameObject.activeInHierarchy) gameObject.HierarchyChanged(!was);
        }

        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part && !c.isDestroyed);
                if (t == null) return null;
            }
            return t;
        }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        /// <summary>
        /// Only this transform's own localScale is applied, not its parents'. A point under a
        /// scaled grandparent therefore lands elsewhere than in Unity, which applies the scales of
        /// the whole chain.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(localScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }
    }

    // ---- assets: blank placeholders with a name ----
    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Flare : Object { }
    public class AnimationClip : Object { }

    public class Material : Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Material() { }
        public Material(Material source) { name = source.name; values = new Dictionary<string, object>(source.values); }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetColor(string property, Color value) { values[property] = value; }
        public Color GetColor(string property) { return values.TryGetValue(property, out var v) ? (Color)v : Color.white; }
        public void SetTexture(string property, Texture value) { values[property] = value; }
        public Texture GetTexture(string property) { return values.TryGetValue(property, out var v) ? (Texture)v : null; }
        internal override Object CloneObject(Transform parent, Vector3? position, Quaternion? rotation) { return new Material(this); }
    }

    // ---- components that keep their values ----
    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class BoxCollider : Collider { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }
    public class SpriteRenderer : Renderer { public Color color = Color.white; }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var go in EngineLoop.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (var c in go.components)
                            if (c is Camera cam && cam.enabled) return cam;
                return null;
            }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Flare flare;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        /// <summary>
        /// Nothing here can start playback, so isPlaying stays false. Unity's AudioSource has Play
        /// and sets this while its clip sounds.
        /// </summary>
        public bool isPlaying { get; private set; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            EngineLoop.Print("[sound] " + (clip is null ? "null" : clip.name));
        }
    }

    public static class AudioListener { public static float volume = 1f; }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
        FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

    /// <summary>No physics: a body keeps its values, and a force only adds to the velocity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f, angularDrag = 0.05f;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;
        /// <summary>
        /// The whole force over mass goes into the velocity at once, as Unity's ForceMode.Impulse
        /// would. Unity's default Force mode applies it over a physics step, scaled by the step's
        /// length. A kinematic body ignores the force in both.
        /// </summary>
        public void AddForce(Vector3 force) { if (!isKinematic) velocity += force / mass; }
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            var d = transform.position - explosionPosition;
            if (d.magnitude <= explosionRadius) AddForce(d.normalized * explosionForce * (1f - d.magnitude / explosionRadius));
        }
    }

    public class WheelCollider : Collider { public Vector3 center; }

    /// <summary>The old particle system: keeps whether it emits and how much.</summary>
    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public float minEmission, maxEmission;
        public Vector3 localVelocity;
    }

    public class Animator : Behaviour
    {
        /// <summary>The state played last.</summary>
        public string state = "";
        public void Play(string stateName) { state = stateName; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip played last.</summary>
        public string playing = "";
        public bool Play(string animation) { playing = animation; return true; }
    }

    /// <summary>A flat terrain at the height a run sets.</summary>
    public class Terrain : Behaviour
    {
        public float height;
        public static Terrain activeTerrain { get { return FindObjectOfType<Terrain>(); } }
        public float SampleHeight(Vector3 worldPosition) { return height; }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
    }

    // ---- static engine services ----
    public static class Time
    {
        public static int frameCount { get; private set; }
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeScale = 1f;
        /// <summary>
        /// Every frame lasts exactly this long: 1/60 s scaled by timeScale, so runs are repeatable.
        /// Unity measures the real time between frames.
        /// </summary>
        public const float FrameLength = 1f / 60f;

        internal static void Reset() { frameCount = 0; deltaTime = 0f; time = 0f; unscaledTime = 0f; timeScale = 1f; }
        internal static void Advance()
        {
            frameCount++;
            deltaTime = FrameLength * timeScale;
            time += deltaTime;
            unscaledTime += FrameLength;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Prefs live in memory only and Save does nothing, so nothing outlasts the process. Unity
        /// writes prefs to disk.
        /// </summary>
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static IEnumerable<KeyValuePair<string, object>> All { get { return values.OrderBy(p => p.Key, StringComparer.Ordinal).ToArray(); } }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static void DeleteAll() { values.Clear(); }
        public static void Save() { }
    }

    public static class Random
    {
        /// <summary>
        /// Numbers come from System.Random, so a seed gives a sequence unlike the one Unity's
        /// generator gives for the same seed.
        /// </summary>
        private static System.Random rng = new System.Random(0);
        public static void InitState(int seed) { rng = new System.Random(seed); }
        /// <summary>Max excluded; bounds given the wrong way round are swapped.</summary>
        public static int Range(int min, int max)
        {
            if (min > max) { var t = min; min = max; max = t; }
            return min == max ? min : rng.Next(min, max);
        }
        /// <summary>
        /// NextDouble stays below 1, so max is never returned. Unity's float Range includes max.
        /// Example: Range(2f, 4f) gives 2 + 0.5 × 2 = 3 for a draw of 0.5.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { EngineLoop.Print("[log] " + message); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>What the host set: reachable unless a run says otherwise.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate = -1;
        public static bool isQuitting { get; private set; }

        internal static void Reset() { internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; targetFrameRate = -1; isQuitting = false; }
        public static void OpenURL(string url) { EngineLoop.Print("[url] " + url); }
        public static void Quit() { isQuitting = true; EngineLoop.Print("[quit]"); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
    }

    public static class Input
    {
        /// <summary>Plugged-in gamepads: none unless a run plugs one in.</summary>
        public static string[] joysticks = new string[0];
        private static readonly HashSet<string> queued = new HashSet<string>(), pressed = new HashSet<string>();

        internal static void Reset() { joysticks = new string[0]; queued.Clear(); pressed.Clear(); }
        /// <summary>The host presses a named button: it goes down and up within the next frame.</summary>
        public static void Press(string button) { queued.Add(button); }
        internal static void BeginFrame() { pressed.UnionWith(queued); queued.Clear(); }
        internal static void EndFrame() { pressed.Clear(); }

        public static string[] GetJoystickNames() { return joysticks; }
        /// <summary>
        /// A name that was never pressed just gives false here. Unity throws an ArgumentException
        /// for a button not set up in its input settings.
        /// </summary>
        public static bool GetButtonUp(string name) { return pressed.Contains(name); }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static bool fullScreen = true;
        public static int sleepTimeout;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

    public static class QualitySettings
    {
        public static int vSyncCount;
        public static AnisotropicFiltering anisotropicFiltering;
        private static int level;
        public static void SetQualityLevel(int index) { level = index; }
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
    }

    public static class Physics
    {
        /// <summary>No physics: the colliders whose object's position lies within the radius.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            // Only the object's pivot is tested against the radius, and disabled colliders are
            // returned as well. Unity tests the colliders' own shapes and skips disabled ones.
            return EngineLoop.objects.Where(g => g.activeInHierarchy && Vector3.Distance(g.transform.position, position) <= radius)
                .SelectMany(g => g.components.OfType<Collider>()).ToArray();
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    // ---- math ----
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public Vector3 normalized { get { var m = magnitude; return m > 1e-5f ? this / m : zero; } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        /// <summary>Rotates about z, then x, then y (degrees), as the engine does.</summary>
        public static Quaternion Euler(float ex, float ey, float ez)
        {
            return AngleAxis(ey, Vector3.up) * AngleAxis(ex, Vector3.right) * AngleAxis(ez, Vector3.forward);
        }
        public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var n = axis.normalized; var h = angle * Mathf.Deg2Rad * 0.5f; var s = (float)Math.Sin(h);
            return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
        }
        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }
        public Vector3 eulerAngles
        {
            get
            {
                var f = this * Vector3.forward; var u = this * Vector3.up; var r = this * Vector3.right;
                float ex = (float)Math.Asin(Mathf.Clamp(-f.y, -1f, 1f)) * Mathf.Rad2Deg;
                float ey, ez;
                if (Math.Abs(f.y) < 0.9999f)
                {
                    ey = (float)Math.Atan2(f.x, f.z) * Mathf.Rad2Deg;
                    ez = (float)Math.Atan2(r.y, u.y) * Mathf.Rad2Deg;
                }
                else { ey = (float)Math.Atan2(-r.z, r.x) * Mathf.Rad2Deg; ez = 0f; }
                return new Vector3(Mathf.Repeat(ex, 360f), Mathf.Repeat(ey, 360f), Mathf.Repeat(ez, 360f));
            }
            set { this = Euler(value); }
        }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        /// <summary>
        /// Colors are equal here only when all four channels match exactly. Unity compares them
        /// within a small tolerance.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && this == c; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode() >> 1; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 180f / PI;
        public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static float Repeat(float t, float length) { return Clamp(t - Floor(t / length) * length, 0f, length); }
    }
}
