// Stand-in for the Unity engine, which can't be had here: just the members the game's scripts call,
// and Engine, through which the host's part runs frames and builds the scenes that load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host's part: runs frames, and builds the objects of each scene that loads, as its scene file would.
	/// </summary>
	public static class Engine {

		public static Action<string> BuildScene;

		/// <summary>The scene loaded last.</summary>
		public static string Scene { get; internal set; }

		/// <summary>
		/// One frame with these keys pressed (KeyCode.Mouse0 clicks at Input.mousePosition): Start for new
		/// scripts, then Update, coroutines and LateUpdate.
		/// </summary>
		public static void Frame(float deltaTime, params KeyCode[] keys) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.keys = keys;
			Each(script => { if (!script.started) { script.started = true; script.Call("Start"); } });
			Each(script => script.Call("Update"));
			Each(script => script.Resume());
			Each(script => script.Call("LateUpdate"));
			Input.keys = new KeyCode[0];
		}

		// Scripts that leave the scene or are deactivated during a step are passed over.
		static void Each(Action<MonoBehaviour> step) {
			foreach (MonoBehaviour script in GameObject.Active().OfType<MonoBehaviour>().ToList()) {
				if (GameObject.scene.Contains(script.gameObject) && script.gameObject.activeSelf) {
					step(script);
				}
			}
		}
	}

	public class Object {

		public static Object FindObjectOfType(Type type) {
			return GameObject.Active().FirstOrDefault(type.IsInstanceOfType);
		}

		public static void Destroy(Object obj) {
			GameObject gone = (GameObject)obj;
			if (GameObject.scene.Remove(gone)) {
				if (gone.activeSelf) { gone.SendMessage("OnDisable"); }
				gone.SendMessage("OnDestroy");
			}
		}
	}

	public class GameObject : Object {

		internal static List<GameObject> scene = new List<GameObject>();
		private List<Component> _components = new List<Component>();

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject() {
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		internal static IEnumerable<Component> Active() {
			return scene.Where(obj => obj.activeSelf).SelectMany(obj => obj._components);
		}

		public Component AddComponent(Type type) {
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			_components.Add(added);
			if (activeSelf) { added.Call("OnEnable"); }
			return added;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() {
			return _components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			if (activeSelf != value) {
				activeSelf = value;
				SendMessage(value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>Calls the method of that name, public or not, on each script of this object.</summary>
		public void SendMessage(string methodName) {
			foreach (Component component in _components.ToList()) {
				component.Call(methodName);
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		internal void Call(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) { method.Invoke(this, null); }
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;
		private List<IEnumerator> _coroutines = new List<IEnumerator>();

		/// <summary>Runs the coroutine to its first yield; each frame resumes it once its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) { _coroutines.Add(routine); }
		}

		internal void Resume() {
			foreach (IEnumerator routine in _coroutines.ToList()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || Time.time >= wait.end) && !routine.MoveNext()) {
					_coroutines.Remove(routine);
				}
			}
		}
	}

	public class WaitForSeconds {

		internal float end;

		public WaitForSeconds(float seconds) {
			end = Time.time + seconds;
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z = 0f) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Camera : Component {

		public float orthographicSize = 5f;

		// Orthographic: the screen's centre is the camera's position, its height 2 * orthographicSize.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 centre = transform.position;
			float unit = 2f * orthographicSize / Screen.height;
			return new Vector3(centre.x + (position.x - Screen.width / 2f) * unit, centre.y + (position.y - Screen.height / 2f) * unit, centre.z + position.z);
		}
	}

	public static class Screen {
		public static int width = 1080, height = 1920;
	}

	public abstract class Collider2D : Component {
		public abstract bool OverlapPoint(Vector3 point);
	}

	public class BoxCollider2D : Collider2D {

		public Vector3 size = new Vector3(1f, 1f);

		public override bool OverlapPoint(Vector3 point) {
			Vector3 centre = transform.position;
			return Math.Abs(point.x - centre.x) <= size.x / 2f && Math.Abs(point.y - centre.y) <= size.y / 2f;
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapPoint(Vector3 point) {
			return GameObject.Active().OfType<Collider2D>().FirstOrDefault(collider => collider.OverlapPoint(point));
		}
	}

	public class Light : Component {
		public float intensity = 1f;
	}

	/// <summary>There is no sound device: playing only marks the source.</summary>
	public class AudioSource : Component {

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		internal static float time;
	}

	public enum KeyCode { Z, X, C, Mouse0 }

	public static class Input {

		internal static KeyCode[] keys = new KeyCode[0];
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) {
			return keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && GetKeyDown(KeyCode.Mouse0);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {

		private static Dictionary<string, int> _ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return _ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			_ints[key] = value;
		}
	}

	public class TextAsset : Object {

		public string text { get; private set; }

		public TextAsset(string text) {
			this.text = text;
		}
	}

	/// <summary>
	/// Text files under the Resources folder of the build output; a loaded one is kept until unused assets are freed.
	/// </summary>
	public static class Resources {

		private static Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object {
			if (!_loaded.ContainsKey(path)) {
				string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
				if (file == null) { return null; }
				_loaded[path] = new TextAsset(File.ReadAllText(file));
			}
			return (T)_loaded[path];
		}

		// Nothing but this cache holds an asset here, so every loaded one counts as unused.
		public static void UnloadUnusedAssets() {
			_loaded.Clear();
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		/// <summary>Ends the objects of the scene before, as a single load does, then builds the new one.</summary>
		public static void LoadScene(string sceneName) {
			foreach (GameObject obj in GameObject.scene.ToList()) {
				Object.Destroy(obj);
			}
			Engine.Scene = sceneName;
			if (Engine.BuildScene != null) { Engine.BuildScene(sceneName); }
		}

		public static void LoadSceneAsync(string sceneName) {
			LoadScene(sceneName);
		}
	}
}

namespace UnityEngine.UI {

	// SceneLoader names this namespace and uses none of its types.
	class Graphic {
	}
}
