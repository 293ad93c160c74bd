/*
 * Checks the game's scripts by building objects by hand, driving Engine.Frame with a time step and
 * pressed keys, and asserting on the event names that handlers record, the loaded scene or
 * component fields. The constructor clears BuildScene and loads "empty", which destroys every
 * object, so each test starts from a scene with none. Follow adds handlers that write into the
 * sent list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state: the dispatcher, the scene and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// A fresh list for each test, since xUnit makes a new instance of the class per test.
	/// </summary>
	readonly List<string> sent = new List<string>();

	public JobTests()
	{
		// Cleared before the load, so a BuildScene set by an earlier test builds nothing here.
		Engine.BuildScene = null;
		SceneManager.LoadScene("empty");
	}

	void Follow(params string[] names)
	{
		foreach (string name in names)
		{
			// Each iteration captures its own name, so each handler records its own event.
			EventDispatcher.Instance.AddEventHandler(name, args => sent.Add(name));
		}
	}

	[Fact]
	public void EventBusRunsHandlersAddedByName()
	{
		int runs = 0;
		Action<EventArgs> handler = args => runs++;
		EventDispatcher bus = EventDispatcher.Instance;
		bus.AddEventHandler("bus", handler);
		// The same delegate added twice is expected to run twice per dispatch. Removing it twice
		// leaves none, and dispatching an event with no handlers must not throw.
		bus.AddEventHandler("bus", handler);
		bus.Dispatch("bus");
		Assert.Equal(2, runs);
		bus.RemoveEventHandler("bus", handler);
		bus.RemoveEventHandler("bus", handler);
		bus.Dispatch("bus");
		bus.Dispatch("unknown");
		Assert.Equal(2, runs);
	}

	[Fact]
	public void DelayedEventIsSentAfterItsDelayOrDroppedWithoutScripts()
	{
		Follow("later");
		// Made before any script exists. Only one "later" is expected, from the dispatch made once
		// the Bar is in the scene.
		EventDispatcher.Instance.DelayedDispatch("later", 1f);
		new GameObject().AddComponent<Bar>();
		EventDispatcher.Instance.DelayedDispatch("later", 1f);
		// 0.6 s is short of the 1 s delay, and the second frame passes it at 1.2 s. The 2 s frame
		// shows the event isn't sent again.
		Engine.Frame(0.6f);
		Assert.Empty(sent);
		Engine.Frame(0.6f);
		Engine.Frame(2f);
		Assert.Equal(new[] { "later" }, sent);
	}

	[Fact]
	public void ClickReachesTheScriptUnderThePointer()
	{
		// Each row holds a click script, the event its click should send (null for none) and
		// whether it should play its object's AudioSource.
		var scripts = new (Type script, string sends, bool plays)[] {
			(typeof(BallClicked), "ballClicked", true), (typeof(BodyClicked), "bodyclicked", false),
			(typeof(CallButton), "callPhoneNumber", false), (typeof(CancelPhoneButton), "cancelPhoneNumber", false),
			(typeof(CarClick), "carclicked", false), (typeof(FaceClick), "faceclicked", false),
			(typeof(FoundMarker), "foundmarker", false), (typeof(FoundScrewDriver), "screwdriverfound", false),
			(typeof(GreenButtonClicked), "greenbuttonclicked", false), (typeof(HammerClicked), "hammerfound", false),
			(typeof(HatchFound), "hatchFound", true), (typeof(LabelClick), "labelclicked", false),
			(typeof(LeftDiscClicked), "leftDiscClicked", false), (typeof(ManClicked), "manClicked", false),
			(typeof(PoisonClicked), "poisonclicked", false), (typeof(PrisonerClicked), "prisonerClicked", false),
			(typeof(RedButtonClicked), "redbuttonclicked", false), (typeof(RemovePhoneButton), "removePhoneNumber", false),
			(typeof(RightDiscClicked), "rightDiscClicked", false), (typeof(SignClick), "signclicked", true),
			(typeof(SocketClicked), "socketclicked", false), (typeof(TeapotClicked), "waterclicked", false),
			(typeof(TopClicked), "topclicked", false), (typeof(TrollClick), "trollclicked", false),
			(typeof(ToiletClicked), null, true),
		};
		Screen.width = 1000;
		Screen.height = 1000;
		GameObject eye = new GameObject();
		eye.AddComponent<Camera>().orthographicSize = 25f;
		eye.AddComponent<LeftClickSender>();
		for (int i = 0; i < scripts.Length; i++)
		{
			if (scripts[i].sends != null) { Follow(scripts[i].sends); }
			GameObject clicked = new GameObject();
			// Earlier rows stay in the scene. Boxes are 1 unit wide and 1 unit apart, so the
			// pointer at this box's centre lies beyond its neighbours' 0.5 half width and hits
			// only this box. For example, i = 0 gives x = -12 and a pointer at 500 - 240 = 260
			// pixels.
			clicked.transform.position = new Vector3(i - 12, 0f);
			clicked.AddComponent(scripts[i].script);
			clicked.AddComponent<BoxCollider2D>();
			AudioSource audio = clicked.AddComponent<AudioSource>();
			// 20 pixels a world unit, the origin at the screen's centre.
			Input.mousePosition = new Vector3(500 + 20 * (i - 12), 500f);
			Engine.Frame(0.1f, KeyCode.Mouse0);
			// Exactly this row's event, or none, then cleared for the next row.
			Assert.Equal(scripts[i].sends == null ? new string[0] : new[] { scripts[i].sends }, sent);
			Assert.Equal(scripts[i].plays, audio.isPlaying);
			sent.Clear();
		}
		// The pointer maps to world y = (900 - 500) * 0.05 = 20, far above the row at y = 0, so no
		// collider overlaps it.
		Input.mousePosition = new Vector3(500f, 900f);
		Engine.Frame(0.1f, KeyCode.Mouse0);
		Assert.Empty(sent);
	}

	[Fact]
	public void SoundFollowsTheSavedSettingThenItsEvents()
	{
		// The pref is set back to 1 only after the first frame, so the pause asserted next
		// reflects the 0 that was read while the script was added or started.
		PlayerPrefs.SetInt("sound", 0);
		AudioListener.pause = false;
		GameObject listener = new GameObject();
		listener.AddComponent<AudioEnabler>();
		Engine.Frame(0.1f);
		PlayerPrefs.SetInt("sound", 1);
		Assert.True(AudioListener.pause);
		EventDispatcher.Instance.Dispatch("soundOn");
		Assert.False(AudioListener.pause);
		EventDispatcher.Instance.Dispatch("soundOff");
		Assert.True(AudioListener.pause);
		// Destroy removes the object from the scene, so the later soundOn is expected to leave the
		// pause on.
		GameObject.Destroy(listener);
		EventDispatcher.Instance.Dispatch("soundOn");
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void NoHintUntilOneIsAdded()
	{
		// HintsLeft writes the "hintsLeft" pref, which the last assertion reads back.
		PrefsUtils.Instance.HintsLeft = 0;
		Hints hints = new Hints();
		Assert.False(hints.HasHints);
		hints.AddHint();
		Assert.True(hints.HasHints);
		Assert.Equal(1, PlayerPrefs.GetInt("hintsLeft"));
	}

	[Fact]
	public void HintIsTheScenesTextAndUsesOne()
	{
		PrefsUtils.Instance.HintsLeft = 1;
		Hints hints = new Hints();
		Assert.Equal("Not everything that looks like scenery is scenery: try clicking it.", hints.GetHint("level1"));
		Assert.False(hints.HasHints);
		// A key missing from the strings table comes back as itself.
		Assert.Equal("menu_hint", I18n.Get("menu_hint"));
	}

	[Fact]
	public void LevelMenuButtonLoadsLevelsHalfASecondLater()
	{
		Follow("hidebar");
		new GameObject().AddComponent<Bar>().Levels();
		// 0.4 s is short of the half second; after 0.2 s more, at 0.6 s, "levels" has loaded.
		Engine.Frame(0.4f);
		Assert.Equal("empty", Engine.Scene);
		Engine.Frame(0.2f);
		Assert.Equal("levels", Engine.Scene);
		Assert.Equal(new[] { "hidebar" }, sent);
	}

	[Fact]
	public void ScenesLoadThroughTheSceneloaderScene()
	{
		List<string> loaded = new List<string>();
		// Records each load and builds a SceneLoader for "sceneloader" as that scene's objects
		// would be.
		Engine.BuildScene = scene => {
			loaded.Add(scene);
			if (scene == "sceneloader") { new GameObject().AddComponent<SceneLoader>(); }
		};
		SceneManager.LoadScene("sceneloader");
		// With the private static SceneToLoad set to null, the first frame is expected to load
		// "menu".
		typeof(SceneLoader).GetField("SceneToLoad", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		Engine.Frame(0.1f);
		TextAsset strings = Resources.Load<TextAsset>("strings");
		SceneLoader.LoadScene("level1");
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "sceneloader", "menu", "sceneloader", "level1" }, loaded);
		// Only UnloadUnusedAssets clears the Resources cache, so a different TextAsset shows it
		// ran during these loads.
		Assert.NotSame(strings, Resources.Load<TextAsset>("strings"));
	}

	[Fact]
	public void AdFollowsItsObject()
	{
		Follow("showSmaatoAd", "hideSmaatoAd");
		GameObject ad = new GameObject();
		ad.AddComponent<SmatoEnabler>();
		ad.SetActive(false);
		ad.SetActive(true);
		// AddComponent calls OnEnable at once, so the first show comes before any frame; SetActive
		// then sends OnDisable and OnEnable.
		Assert.Equal(new[] { "showSmaatoAd", "hideSmaatoAd", "showSmaatoAd" }, sent);
	}

	[Fact]
	public void CameraFollowsTheScreensAspect()
	{
		Camera camera = new GameObject().AddComponent<Camera>();
		camera.gameObject.AddComponent<CameraScaler>();
		Screen.width = 1080;
		Screen.height = 1920;
		Engine.Frame(0.1f);
		// Both values are rounded to three decimals before comparing.
		Assert.Equal(17.067f, camera.orthographicSize, 3);
		Assert.Equal(-10.667f, camera.transform.position.y, 3);
		Screen.width = 1920;
		Screen.height = 1080;
		Engine.Frame(0.1f);
		Assert.Equal(5.4f, camera.orthographicSize, 3);
		Assert.Equal(0f, camera.transform.position.y, 3);
	}

	[Fact]
	public void LightFadesAfterItsDelayAndStopsAtZero()
	{
		GameObject lamp = new GameObject();
		csLightControl control = lamp.AddComponent<csLightControl>();
		control._lihgt = lamp.AddComponent<Light>();
		// Intensity stays at 1 after 0.25 s, reaches 0.5 at 0.75 s and stops at 0 by 1.75 s.
		Engine.Frame(0.25f);
		Assert.Equal(1f, control._lihgt.intensity);
		Engine.Frame(0.5f);
		Assert.Equal(0.5f, control._lihgt.intensity, 3);
		Engine.Frame(1f);
		Assert.Equal(0f, control._lihgt.intensity);
	}

	[Fact]
	public void EffectKeysDestroyTheEffect()
	{
		foreach (KeyCode key in new[] { KeyCode.Z, KeyCode.X, KeyCode.C })
		{
			new GameObject().AddComponent<DestroyEffect>();
			// A mouse click must leave the effect, while each of Z, X and C destroys it.
			// FindObjectOfType only searches objects still in the scene.
			Engine.Frame(0.1f, KeyCode.Mouse0);
			Assert.NotNull(GameObject.FindObjectOfType(typeof(DestroyEffect)));
			Engine.Frame(0.1f, key);
			Assert.Null(GameObject.FindObjectOfType(typeof(DestroyEffect)));
		}
	}
}
