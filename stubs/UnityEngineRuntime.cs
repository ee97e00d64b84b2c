// Stand-in for the Unity 3 engine's player loop (UnityEngine.dll): scenes, messages found by name,
// the frame with its fixed steps, Invoke and coroutines on scaled time, Destroy and Instantiate,
// box-collider overlaps and raycasts, and the static services (Time, Input, the iPhone keyboard,
// PlayerPrefs in a text file, Resources). The host (the player, or a test) registers the scenes in
// build order and drives frames through Engine. As in Unity, Destroy takes effect at the end of the
// frame, so an object destroyed in one fixed step still gets the frame's later steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame here is exactly 1/30 second before time scaling, whereas Unity's frame
        /// length varies with the device.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        const float FixedStep = 0.02f;

        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
        }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int resumeFrame;
        }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static object pendingLevel;
        static double fixedClock, clock;
        static int frame;
        internal static Vector2? tap;
        internal static string typed;
        internal static iPhoneKeyboard keyboard;

        public static string SceneName { get; private set; }

        /// <summary>The scene that drew the last frame, and what that frame shows.</summary>
        public static string ShownScene { get; private set; }
        public static IReadOnlyList<Drawn> Shown { get; private set; } = new List<Drawn>();

        public static IReadOnlyList<GameObject> SceneObjects => objects;

        /// <summary>The exceptions that scripts threw, in order; each is also printed.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Adds a scene to the build, in build order.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Takes an object and its children out of the scene: no messages, not found.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
                MakePrefab(child.gameObject);
            return go;
        }

        public static void AddResource(string name, GameObject prefab) => resources[name] = MakePrefab(prefab);

        internal static Object Resource(string name) => resources.TryGetValue(name, out Object found) ? found : null;

        internal static void Register(GameObject go) => objects.Add(go);

        /// <summary>Loads a scene by name or build index at once, as the player does at start.</summary>
        public static void LoadLevel(object level)
        {
            int index = level is int i ? i : scenes.FindIndex(s => s.name == (string)level);
            if (index < 0 || index >= scenes.Count)
                throw new ArgumentException("no scene " + level + " in the build");
            foreach (GameObject go in objects.ToList())
                Kill(go);
            objects.Clear();
            // Each scene load also drops every resource added through AddResource, so each scene
            // build must add its own; Unity's Resources.Load finds its assets in every scene.
            resources.Clear();
            doomed.Clear();
            invocations.Clear();
            routines.Clear();
            touching.Clear();
            fixedClock = 0;
            SceneName = scenes[index].name;
            scenes[index].build();
            foreach (MonoBehaviour behaviour in Behaviours(objects.ToList()))
                Wake(behaviour);
        }

        internal static void RequestLoad(object level) => pendingLevel = level;

        public static void Tap(float x, float y) => tap = new Vector2(x, y);

        public static void Tilt(float amount) => Input.acceleration = new Vector3(0, amount, -1);

        /// <summary>Types into the open iPhone keyboard and presses done, or else into the next text input.</summary>
        public static void Type(string text)
        {
            typed = text;
            if (keyboard != null && keyboard.active)
            {
                keyboard.text = text;
                keyboard.done = true;
                keyboard.active = false;
                typed = null;
            }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        public static void Frame()
        {
            frame++;
            float deltaTime = FrameTime * Time.timeScale;
            StartPending();
            fixedClock += deltaTime;
            while (fixedClock >= FixedStep - 1e-6)
            {
                fixedClock -= FixedStep;
                Time.deltaTime = FixedStep;
                Broadcast("FixedUpdate");
                CheckCollisions();
            }
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            Time.time = (float)clock;
            StartPending();
            Broadcast("Update");
            RunRoutinesAndInvokes();
            foreach (GameObject go in objects.ToList())
                if (go.active && go.animation)
                    go.animation.Advance(deltaTime);
            List<Drawn> drawn = GUI.Draw(tap);
            tap = null;
            foreach (GameObject go in objects.Where(g => g.active))
            {
                if (go.guiTexture && go.guiTexture.color.a > 0)
                    drawn.Add(new Drawn { kind = "guitexture", rect = go.guiTexture.pixelInset, text = go.name, style = go.guiTexture.texture?.name ?? "" });
                if (go.GetComponent<TextMesh>() is TextMesh mesh && mesh.text != "")
                    drawn.Add(new Drawn { kind = "text", text = mesh.text, style = go.name });
            }
            Shown = drawn;
            ShownScene = SceneName;
            Flush();
            if (pendingLevel != null)
            {
                object level = pendingLevel;
                pendingLevel = null;
                LoadLevel(level);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> gos) =>
            gos.Where(g => g.active && !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(b => !b.destroyed);

        static void Wake(MonoBehaviour behaviour)
        {
            Send(behaviour, "Main");
            Send(behaviour, "Awake");
        }

        static void StartPending()
        {
            List<MonoBehaviour> pending;
            while ((pending = Behaviours(objects.ToList()).Where(b => !b.started).ToList()).Count > 0)
                foreach (MonoBehaviour behaviour in pending)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
        }

        internal static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in Behaviours(objects.ToList()).Where(b => b.started).ToList())
                if (!behaviour.destroyed && behaviour.gameObject.active)
                    Send(behaviour, message, args);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Send(MonoBehaviour target, string message, params object[] args)
        {
            if (!methods.TryGetValue((target.GetType(), message), out MethodInfo method))
                methods[(target.GetType(), message)] = method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
            if (method == null)
                return;
            object result;
            try
            {
                result = method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return;
            }
            if (result is IEnumerator routine)
                StartCoroutine(target, routine);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invocations.Add(new Invocation { owner = owner, method = method, due = clock + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invocations.RemoveAll(i => i.owner == owner && i.method == method);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine))
                routines.Add(routine);
            return new Coroutine();
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        static void Report(Exception error)
        {
            Errors.Add(error);
            Console.Error.WriteLine(error);
        }

        // Runs a coroutine to its next yield; false once it has ended.
        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            // Only WaitForSeconds delays a resume beyond the next frame: a yielded Coroutine, as
            // StartCoroutine returns it, does not wait for that routine to end, whereas Unity
            // waits until it has finished.
            routine.resumeAt = clock + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routine.resumeFrame = frame + 1;
            return true;
        }

        static void RunRoutinesAndInvokes()
        {
            foreach (Routine routine in routines.ToList())
                if (!routine.owner)
                    routines.Remove(routine);
                else if (frame >= routine.resumeFrame && clock >= routine.resumeAt - 1e-6 && !Step(routine))
                    routines.Remove(routine);
            foreach (Invocation call in invocations.OrderBy(i => i.due).ToList())
            {
                if (!call.owner)
                    invocations.Remove(call);
                else if (call.due <= clock + 1e-6 && invocations.Contains(call))
                {
                    if (call.rate < 0)
                        invocations.Remove(call);
                    else
                        call.due += call.rate;
                    if (call.owner.gameObject.active)
                        Send(call.owner, call.method);
                }
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj && !(obj is Transform) && !doomed.Contains(obj))
                doomed.Add(obj);
        }

        static void Flush()
        {
            foreach (Object obj in doomed.ToList())
            {
                if (obj is Component component)
                    component.gameObject.components.Remove(component);
                else if (obj is GameObject go)
                {
                    go.transform.parent?.children.Remove(go.transform);
                    Kill(go);
                }
                obj.destroyed = true;
            }
            doomed.Clear();
        }

        static void Kill(GameObject go)
        {
            foreach (Transform child in go.transform.children)
                Kill(child.gameObject);
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object made in map.Values)
                if (made is MonoBehaviour behaviour)
                    foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                        if (field.GetValue(behaviour) is Object target && map.TryGetValue(target, out Object inside))
                            field.SetValue(behaviour, inside);
            foreach (MonoBehaviour behaviour in Behaviours(map.Values.OfType<GameObject>().ToList()))
                Wake(behaviour);
            return map[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            foreach (Component component in source.components.Skip(1))
            {
                Component made;
                if (component is MonoBehaviour)
                {
                    made = copy.AddComponent(component.GetType());
                    // Only public fields are copied, and by plain assignment, so a copy shares
                    // arrays and lists with its source; Unity also copies private fields marked
                    // SerializeField and gives serialized arrays and lists their own copies.
                    foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                        field.SetValue(made, field.GetValue(component));
                }
                else
                {
                    made = component.Copy();
                    made.gameObject = copy;
                    copy.components.Add(made);
                }
                map[component] = made;
            }
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        static List<Collider> Colliders() =>
            objects.Where(g => g.active && !g.destroyed).SelectMany(g => g.components.OfType<Collider>()).ToList();

        // After each fixed step: pairs whose bounds start to overlap, one of them with a Rigidbody.
        static void CheckCollisions()
        {
            List<Collider> colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Overlap is judged on bounds alone, and only OnCollisionEnter is ever sent;
                    // Unity also sends OnCollisionStay and OnCollisionExit, and trigger colliders
                    // get OnTriggerEnter instead.
                    if (a.transform.root == b.transform.root || (!a.attachedRigidbody && !b.attachedRigidbody) || !a.bounds.Intersects(b.bounds))
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    foreach (MonoBehaviour behaviour in Behaviours(new List<GameObject> { a.gameObject }).ToList())
                        Send(behaviour, "OnCollisionEnter", new Collision { collider = b });
                    foreach (MonoBehaviour behaviour in Behaviours(new List<GameObject> { b.gameObject }).ToList())
                        Send(behaviour, "OnCollisionEnter", new Collision { collider = a });
                }
            touching = now;
        }

        internal static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (Collider collider in Colliders())
            {
                Bounds box = collider.bounds;
                Vector3 min = box.min, max = box.max, o = ray.origin, d = ray.direction;
                if (o.x >= min.x && o.x <= max.x && o.y >= min.y && o.y <= max.y && o.z >= min.z && o.z <= max.z)
                    continue;
                float near = 0, far = maxDistance;
                if (!Slab(o.x, d.x, min.x, max.x, ref near, ref far) || !Slab(o.y, d.y, min.y, max.y, ref near, ref far) || !Slab(o.z, d.z, min.z, max.z, ref near, ref far))
                    continue;
                if (near < hit.distance)
                    hit = new RaycastHit { collider = collider, distance = near };
            }
            return hit.collider != null;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(direction) < 1e-6f)
                return origin >= min && origin <= max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.RequestLoad(name);

        public static void LoadLevel(int index) => Engine.RequestLoad(index);
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 800 by 480 here, while Unity reports the device's real
        /// resolution.
        /// </summary>
        public static int width => 800;
        public static int height => 480;
        public static bool fullScreen { get; set; }
    }

    public static class Input
    {
        public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;
        public static Vector3 acceleration { get; internal set; } = new Vector3(0, 0, -1);
        public static int touchCount => Engine.tap.HasValue ? 1 : 0;

        /// <summary>
        /// The index is ignored and every touch is in the Began phase, lasting only the frame the
        /// tap was given in; Unity also reports Moved, Stationary and Ended phases and can track
        /// more than one finger.
        /// </summary>
        public static Touch GetTouch(int index) =>
            new Touch { position = new Vector2(Engine.tap.Value.x, Screen.height - Engine.tap.Value.y), phase = TouchPhase.Began };
    }

    public class iPhoneKeyboard
    {
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
        public string text;
        public bool done, active;

        public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType)
        {
            // The keyboardType argument is ignored here; Unity uses it to pick the keyboard layout
            // shown.
            Engine.keyboard = new iPhoneKeyboard { text = text, active = true };
            if (Engine.typed != null)
                Engine.Type(Engine.typed);
            return Engine.keyboard;
        }
    }

    public static class iPhoneSettings
    {
        public static bool screenCanDarken = true;
        public static iPhoneScreenOrientation screenOrientation;
    }

    public static class PlayerPrefs
    {
        /// <summary>The file that holds the prefs; the host sets it.</summary>
        public static string path = "playerprefs.txt";
        static string loadedFrom;
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        static Dictionary<string, string> Values()
        {
            if (loadedFrom != path)
            {
                loadedFrom = path;
                values.Clear();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                        if (line.IndexOf('\t') is int tab and > 0)
                            values[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
            return values;
        }

        static void Save(string key, string value)
        {
            if (value == null)
                Values().Remove(key);
            else
                Values()[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
        }

        public static bool HasKey(string key) => Values().ContainsKey(key);

        public static string GetString(string key) => Values().TryGetValue(key, out string v) && v.StartsWith("s:") ? v.Substring(2) : "";

        public static int GetInt(string key) => Values().TryGetValue(key, out string v) && v.StartsWith("i:") ? int.Parse(v.Substring(2)) : 0;

        public static void SetString(string key, string value) => Save(key, "s:" + value);

        public static void SetInt(string key, int value) => Save(key, "i:" + value);

        public static void DeleteKey(string key) => Save(key, null);
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.Resource(path);
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) => Engine.Raycast(ray, out hitInfo, distance);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>
        /// Empty here; Unity draws the line in the editor's scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int seed { set => generator = new System.Random(value); }
        public static float value => (float)generator.NextDouble();

        public static float Range(float min, float max) => min + value * (max - min);
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
        public static int FloorToInt(float f) => (int)MathF.Floor(f);
        public static int CeilToInt(float f) => (int)MathF.Ceiling(f);
        public static int RoundToInt(float f) => (int)MathF.Round(f);
        public static float Abs(float f) => Math.Abs(f);
        public static float Lerp(float from, float to, float t) => from + (to - from) * Math.Clamp(t, 0f, 1f);

        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // This stub has neither the maxSpeed limit nor the check that Unity's SmoothDamp makes
            // to keep the result from overshooting the target.
            float omega = 2f / Math.Max(0.0001f, smoothTime), x = omega * Time.deltaTime;
            float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target, temp = (currentVelocity + omega * change) * Time.deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * decay;
            return target + (change + temp) * decay;
        }
    }
}
