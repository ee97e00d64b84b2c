// Stand-in for the Unity 3 engine (UnityEngine.dll): objects, components, transforms and the math
// types that the game's scripts use. It is plain but it runs: no renderer, no sound output and no
// physics engine; positions, bounds and animation clocks are computed for real. The frame loop is
// in UnityEngineRuntime.cs, the immediate-mode GUI in UnityEngineGUI.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; } = "";

        static bool IsNull(Object o) => (object)o == null || o.destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);

        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj) => Engine.Destroy(obj);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Collider collider => GetComponent<Collider>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children)
                child.gameObject.SetActiveRecursively(state);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c));

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// Only a whole name matches here; Unity's Find also follows paths with '/'. Both skip
        /// inactive objects.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(g => g.active && g.name == name);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(g => g.active && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Collider collider => gameObject.collider;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public GUITexture guiTexture => gameObject.guiTexture;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // Instantiate's copy of an engine component; scripts are copied field by field instead.
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);

        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 position
        {
            // This stub has no scale, so world position ignores it; Unity's also scales by each
            // parent.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value.normalized : Quaternion.Inverse(parentTransform.rotation) * value.normalized;
        }

        // Angles in degrees, read back in the order that Quaternion.Euler builds them.
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rotation;
                const float degrees = 180f / MathF.PI;
                // Each angle comes from asin or atan2, in -90 to 90 or -180 to 180 degrees, where
                // Unity gives 0 to 360.
                return new Vector3(
                    MathF.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1f, 1f)) * degrees,
                    MathF.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y)) * degrees,
                    MathF.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z)) * degrees);
            }
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = (localRotation * Quaternion.Euler(xAngle, yAngle, zAngle)).normalized;

        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
                if ((found = found.children.Find(c => c.name == part)) == null)
                    return null;
            return found;
        }
    }

    public class Texture : Object
    {
        public int anisoLevel;
        public float mipMapBias;
    }

    public class Texture2D : Texture
    {
    }

    public class Material
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Font : Object
    {
        public Material material = new Material();
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain Material each Renderer owns from the start; Unity's material getter copies a
        /// shared material on first use.
        /// </summary>
        public Material material = new Material();
        // Size of the drawn box around the object's position; the scene sets it.
        public Vector3 size = Vector3.one;

        /// <summary>
        /// An axis-aligned box from size alone, never rotated, where Unity's bounds fit the rotated
        /// mesh.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, size);

        internal override Component Copy()
        {
            var copy = (Renderer)MemberwiseClone();
            copy.material = new Material { mainTexture = material.mainTexture, color = material.color, mainTextureOffset = material.mainTextureOffset };
            return copy;
        }
    }

    public class Collider : Component
    {
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Built from size around the position, with no center offset or rotation as Unity's
        /// BoxCollider has; Unity's base Collider has no size field.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, size);

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.gameObject.rigidbody)
                        return t.gameObject.rigidbody;
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public float sleepVelocity;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, since there is no clip to end; in Unity it turns false
        /// when the clip finishes.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Font font = new Font();
    }

    public class AnimationState
    {
        public string name;
        public float length;
        public bool loop;
        // Optional movement of the animated object's local position over the clip.
        public Vector3? from, to;
        internal float time;
        internal bool playing;
    }

    public class Animation : Component, System.Collections.IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();

        // The scene's clip: a name, a length in seconds and whether it loops.
        public AnimationState AddClip(string name, float length, bool loop = false)
        {
            var state = new AnimationState { name = name, length = length, loop = loop };
            states.Add(state);
            return state;
        }

        public AnimationState this[string name] => states.Find(s => s.name == name);

        public System.Collections.IEnumerator GetEnumerator() => states.GetEnumerator();

        public bool isPlaying => states.Exists(s => s.playing);

        public bool IsPlaying(string name) => this[name]?.playing == true;

        /// <summary>
        /// Plays the first added clip, where Unity plays its default clip.
        /// </summary>
        public bool Play() => states.Count > 0 && Play(states[0].name);

        public bool Play(string name)
        {
            AnimationState clip = this[name];
            if (clip == null)
                return false;
            Stop();
            clip.playing = true;
            clip.time = 0;
            Pose(clip);
            return true;
        }

        public void Stop() => states.ForEach(s => s.playing = false);

        internal void Advance(float deltaTime)
        {
            foreach (AnimationState clip in states.FindAll(s => s.playing))
            {
                clip.time += deltaTime;
                if (!clip.loop && clip.time >= clip.length)
                {
                    clip.time = clip.length;
                    clip.playing = false;
                }
                Pose(clip);
            }
        }

        void Pose(AnimationState clip)
        {
            if (clip.from is Vector3 from && clip.to is Vector3 to)
                transform.localPosition = from + (to - from) * (clip.length > 0 ? Math.Min(clip.time / clip.length, 1) : 1);
        }

        internal override Component Copy()
        {
            var copy = (Animation)MemberwiseClone();
            copy.states = states.ConvertAll(s => new AnimationState { name = s.name, length = s.length, loop = s.loop, from = s.from, to = s.to });
            return copy;
        }
    }

    public class Collision
    {
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody => collider.attachedRigidbody;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Coroutine
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        /// <summary>
        /// Two decimals here, where Unity's Vector3.ToString prints one; the where command shows
        /// this text.
        /// </summary>
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        internal Quaternion normalized
        {
            get
            {
                float n = MathF.Sqrt(x * x + y * y + z * z + w * w);
                return n > 1e-6f ? new Quaternion(x / n, y / n, z / n, w / n) : identity;
            }
        }

        static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
        {
            float half = degrees * MathF.PI / 360f, s = MathF.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
        }

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float xMax => x + width;
        public float yMax => y + height;

        public bool Contains(Vector2 point) => point.x >= x && point.x < xMax && point.y >= y && point.y < yMax;

        public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
    }

    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 min => center - size / 2;
        public Vector3 max => center + size / 2;

        public bool Intersects(Bounds other) =>
            min.x <= other.max.x && max.x >= other.min.x &&
            min.y <= other.max.y && max.y >= other.min.y &&
            min.z <= other.max.z && max.z >= other.min.z;
    }

    public struct Matrix4x4
    {
        /// <summary>
        /// Ignores all three arguments and returns a zero matrix, where Unity builds the
        /// translation, rotation and scale matrix.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4();
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    /// <summary>
    /// Only Began exists here; Unity also has Moved, Stationary, Ended and Canceled.
    /// </summary>
    public enum TouchPhase { Began }

    /// <summary>
    /// Portrait is 0 here; Unity's enum starts with Unknown, so its numbers differ.
    /// </summary>
    public enum DeviceOrientation { Portrait, LandscapeLeft, LandscapeRight }

    public enum iPhoneScreenOrientation { LandscapeLeft, LandscapeRight }

    public enum iPhoneKeyboardType { Default }

    public struct Touch
    {
        public Vector2 position { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }
}
