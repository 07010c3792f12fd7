// Stand-in for the game engine's scripting API (UnityEngine), not the engine: only the members the
// scripts call, plus Engine, the part a host drives. It does the plain engine work the scripts rely
// on: the frame order, finding objects, parents, scene loads, copies of prefabs, a simple physics
// step, PlayerPrefs in a file and Resources from the output's Resources/ folder. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {

	/// <summary>
	/// What the engine itself does: scenes the host registers, the objects of the loaded scene and
	/// the frame: Awake, Start, FixedUpdate, one physics step, Update.
	/// </summary>
	public static class Engine {
		public const float fixedDeltaTime = 0.02f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string sceneName;
		internal static string pendingLevel;

		/// <summary>
		/// Carries out a LoadLevel: drops every root object not kept by DontDestroyOnLoad and builds
		/// the named scene. It returns false when no load was asked for.
		/// </summary>
		public static bool LoadPending() {
			if (pendingLevel == null) {
				return false;
			}
			sceneName = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null && !go.kept) {
					Object.Destroy(go);
				}
			}
			scenes[sceneName]();
			awakeAll();
			return true;
		}

		/// <summary>
		/// Takes a prefab out of the scene: it is never found, updated or dropped, only copied.
		/// </summary>
		public static GameObject Prefab(GameObject go) {
			objects.Remove(go);
			foreach (Transform child in go.transform.children) {
				Prefab(child.gameObject);
			}
			return go;
		}

		public static void Frame() {
			awakeAll();
			for (bool more = true; more;) {
				more = false;
				foreach (MonoBehaviour b in behaviours()) {
					if (!b.started) {
						b.started = more = true;
						Send(b, "Start");
					}
				}
			}
			foreach (MonoBehaviour b in behaviours()) {
				Send(b, "FixedUpdate");
			}
			foreach (GameObject go in objects.ToArray()) {
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb != null && !rb.isKinematic && go.activeInHierarchy) {
					if (rb.useGravity) {
						rb.velocity = rb.velocity + Physics.gravity * fixedDeltaTime;
					}
					go.transform.position = go.transform.position + rb.velocity * fixedDeltaTime;
				}
			}
			foreach (MonoBehaviour b in behaviours()) {
				Send(b, "Update");
			}
		}

		/// <summary>
		/// Calls a script's method by name, as the engine and UI buttons do, when the script has it;
		/// an exception is logged and the game goes on.
		/// </summary>
		public static void Send(object target, string method, params object[] args) {
			Component c = target as Component;
			if (c != null && (c.destroyed || !c.gameObject.activeInHierarchy)) {
				return;
			}
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke(m.IsStatic ? null : target, args);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
		}

		internal static void awakeAll() {
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					if (!c.awoken) {
						c.awoken = true;
						Send(c, "Awake");
					}
				}
			}
		}

		static List<MonoBehaviour> behaviours() {
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
		}
	}

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// A destroyed object compares equal to null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if (go == null) {
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Destroy(child.gameObject);
			}
			foreach (Component c in go.components) {
				if (c.awoken) {
					Engine.Send(c, "OnDestroy");
				}
				c.destroyed = true;
			}
			go.transform.parent = null;
			go.destroyed = true;
			Engine.objects.Remove(go);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject;
			(go ?? ((Component)target).gameObject).kept = true;
		}

		/// <summary>
		/// Copies a game object with its components and children into the scene. References inside
		/// the copy point at the copy; others stay as they are.
		/// </summary>
		public static Object Instantiate(Object original) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			copyTree((GameObject)original, copies);
			foreach (Object copy in copies.Values) {
				for (Type t = copy.GetType(); t != null; t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						f.SetValue(copy, pointAtCopies(f.GetValue(copy), copies));
					}
				}
				Component c = copy as Component;
				if (c != null) {
					c.awoken = c.started = false;
				} else {
					((GameObject)copy).kept = false;
					Engine.objects.Add((GameObject)copy);
				}
			}
			GameObject root = (GameObject)copies[original];
			root.transform.parent = null;
			Engine.awakeAll();
			return root;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject root = (GameObject)Instantiate(original);
			root.transform.position = position;
			root.transform.rotation = rotation;
			return root;
		}

		static void copyTree(GameObject go, Dictionary<Object, Object> copies) {
			copies[go] = (Object)go.MemberwiseClone();
			foreach (Component c in go.components) {
				copies[c] = (Object)c.MemberwiseClone();
			}
			foreach (Transform child in go.transform.children) {
				copyTree(child.gameObject, copies);
			}
		}

		static object pointAtCopies(object value, Dictionary<Object, Object> copies) {
			Object o = value as Object;
			IList list = value as IList;
			if (!ReferenceEquals(o, null)) {
				return copies.ContainsKey(o) ? copies[o] : o;
			}
			if (list == null) {
				return value;
			}
			IList copy = list is Array ? (IList)((Array)list).Clone() : (IList)Activator.CreateInstance(list.GetType(), list);
			for (int i = 0; i < copy.Count; i++) {
				copy[i] = pointAtCopies(copy[i], copies);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		/// <summary>
		/// A new object joins the loaded scene. RectTransform among the types makes its transform a
		/// RectTransform.
		/// </summary>
		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = (Transform)add(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
			foreach (Type t in components) {
				if (t != typeof(RectTransform)) {
					add((Component)Activator.CreateInstance(t));
				}
			}
			Engine.objects.Add(this);
		}

		Component add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)add(new T());
		}

		public T GetComponent<T>() {
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		/// <summary>
		/// The components of this object and of its active children, as the engine gives them by
		/// default.
		/// </summary>
		public T[] GetComponentsInChildren<T>() {
			List<T> found = new List<T>(GetComponents<T>());
			foreach (Transform child in transform.children) {
				if (child.gameObject.activeSelf) {
					found.AddRange(child.gameObject.GetComponentsInChildren<T>());
				}
			}
			return found.ToArray();
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectWithTag(tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	/// <summary>
	/// A child's position follows its parent's; rotations are kept in world space and are not
	/// inherited.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = p;
			}
		}

		public Vector3 forward {
			get { return rotation * new Vector3(0, 0, 1); }
		}

		public Transform Find(string name) {
			return children.FirstOrDefault(t => t.gameObject.name == name);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class RectTransform : Transform {
	}

	public struct Vector2 {
		public float x, y;
		public static readonly Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString() {
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Degrees; the engine turns about z first, then x, then y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) {
			return axis(0, 1, 0, y) * axis(1, 0, 0, x) * axis(0, 0, 1, z);
		}

		static Quaternion axis(float ax, float ay, float az, float degrees) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1) {
		}

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
		}
	}

	public static class Mathf {
		public static int Max(int a, int b) {
			return Math.Max(a, b);
		}

		public static int Min(int a, int b) {
			return Math.Min(a, b);
		}

		public static float Pow(float f, float p) {
			return (float)Math.Pow(f, p);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;

		/// <summary>
		/// A force on a body of mass 1 for one physics step.
		/// </summary>
		public void AddForce(Vector3 force) {
			velocity = velocity + force * Engine.fixedDeltaTime;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class Collision {
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTexture(string propertyName, Texture texture) {
			textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName) {
			return textures.GetValueOrDefault(propertyName);
		}

		public void SetTextureScale(string propertyName, Vector2 scale) {
			scales[propertyName] = scale;
		}

		public Vector2 GetTextureScale(string propertyName) {
			return scales.GetValueOrDefault(propertyName, new Vector2(1, 1));
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class TextAsset : Object {
		public string text;
	}

	/// <summary>
	/// Plays nothing: it says which sound would play.
	/// </summary>
	public class AudioSource : Behaviour {
		public void Play() {
			Debug.Log("sound: " + gameObject.name);
		}
	}

	public class RuntimeAnimatorController : Object {
	}

	public class Animator : Behaviour {
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public struct AnimatorStateInfo {
	}

	public class StateMachineBehaviour : Object {
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		}

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>
	/// An orthographic camera: the screen spans orthographicSize above and below its position.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x * 2 / Screen.width - 1) * halfWidth, c.y + (p.y * 2 / Screen.height - 1) * orthographicSize, c.z + p.z);
		}
	}

	public static class Input {
		public static int touchCount;
		public static bool[] mouseButtons = new bool[3];

		public static bool GetMouseButton(int button) {
			return mouseButtons[button];
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	/// <summary>
	/// Keeps every key in PlayerPrefs.json in persistentDataPath, read when that folder is first
	/// used and written by Save.
	/// </summary>
	public static class PlayerPrefs {
		static string file;
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> all() {
			string f = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
			if (f != file) {
				file = f;
				prefs = File.Exists(f) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(f)) : new Dictionary<string, string>();
			}
			return prefs;
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return all().ContainsKey(key) ? int.Parse(prefs[key]) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			all()[key] = value.ToString();
		}

		public static string GetString(string key, string defaultValue = "") {
			return all().GetValueOrDefault(key, defaultValue);
		}

		public static void SetString(string key, string value) {
			all()[key] = value;
		}

		public static void Save() {
			string json = JsonSerializer.Serialize(all());
			File.WriteAllText(file, json);
		}
	}

	/// <summary>
	/// Files under the output's Resources/ folder, found by their path without the last extension:
	/// a .mat file gives a Material, a .txt file a TextAsset.
	/// </summary>
	public static class Resources {
		public static Object Load(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			foreach (string f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories)) {
				string relative = Path.GetRelativePath(folder, f).Replace('\\', '/');
				if (relative.Substring(0, relative.LastIndexOf('.')) != path) {
					continue;
				}
				if (f.EndsWith(".mat")) {
					return new Material { name = path };
				}
				return new TextAsset { name = path, text = File.ReadAllText(f) };
			}
			return null;
		}
	}

	public static class Application {
		/// <summary>
		/// The folder that the PET_DATA setting names, or data/ under the current folder.
		/// </summary>
		public static string persistentDataPath {
			get { return Directory.CreateDirectory(Environment.GetEnvironmentVariable("PET_DATA") ?? "data").FullName; }
		}

		/// <summary>
		/// The load happens once the host's current command or frame is done.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.pendingLevel = name;
		}

		/// <summary>
		/// Stands in for the renderer: writes a blank grey PNG of the screen's size.
		/// </summary>
		public static void CaptureScreenshot(string filename) {
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest)) {
				z.Write(new byte[(Screen.width + 1) * Screen.height]);
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			pngChunk(png, "IHDR", bigEndian(Screen.width).Concat(bigEndian(Screen.height)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
			pngChunk(png, "IDAT", pixels.ToArray());
			pngChunk(png, "IEND", new byte[0]);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), png.ToArray());
		}

		static void pngChunk(Stream png, string type, byte[] data) {
			byte[] typed = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in typed) {
				crc ^= b;
				for (int k = 0; k < 8; k++) {
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
				}
			}
			png.Write(bigEndian(data.Length));
			png.Write(typed);
			png.Write(bigEndian((int)~crc));
		}

		static byte[] bigEndian(int value) {
			return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}
	}

	/// <summary>
	/// Reads a file:// URL at once; a PNG gives a texture of the PNG's size.
	/// </summary>
	public class WWW {
		public bool isDone = true;
		public string error;
		public Texture2D texture;

		public WWW(string url) {
			try {
				byte[] bytes = File.ReadAllBytes(new Uri(url).LocalPath);
				texture = new Texture2D(bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19], bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23]);
			} catch (Exception e) {
				error = e.Message;
			}
		}

		/// <summary>
		/// The file was read whole in the constructor, so there is nothing left to release.
		/// </summary>
		public void Dispose() {
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}
}
