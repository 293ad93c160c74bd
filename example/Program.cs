// The game's start: plays Unity's part for one level scene. It builds the scene's objects as its scene file
// would, feeds the player's clicks and the level-menu button, and prints each event sent and scene loaded.
using System;
using UnityEngine;

Engine.BuildScene = scene => Console.WriteLine("scene loaded: " + scene);
foreach (string name in new[] { "ballClicked", "carclicked", "faceclicked", "hidebar" })
{
	EventDispatcher.Instance.AddEventHandler(name, args => Console.WriteLine("event: " + name));
}

GameObject view = new GameObject();
Camera camera = view.AddComponent<Camera>();
view.AddComponent<CameraScaler>();
view.AddComponent<LeftClickSender>();
view.AddComponent<AudioEnabler>();
Clickable<BallClicked>(-4f).AddComponent<AudioSource>();
Clickable<CarClick>(0f);
Clickable<FaceClick>(4f);
Bar bar = new GameObject().AddComponent<Bar>();

Engine.Frame(0.02f);
// The ball, the car, the face, then empty space.
foreach (float x in new[] { -4f, 0f, 4f, 8f })
{
	Click(new Vector3(x, -10f));
}
// The level-menu button, as its UI button calls it, then frames past its half second.
bar.Levels();
for (int frame = 0; frame < 30; frame++)
{
	Engine.Frame(0.02f);
}

GameObject Clickable<T>(float x) where T : Component
{
	GameObject clickable = new GameObject();
	clickable.transform.position = new Vector3(x, -10f);
	clickable.AddComponent<T>();
	clickable.AddComponent<BoxCollider2D>();
	return clickable;
}

// A left click at the screen point over this world point.
void Click(Vector3 world)
{
	float unit = 2f * camera.orthographicSize / Screen.height;
	Input.mousePosition = new Vector3((world.x - camera.transform.position.x) / unit + Screen.width / 2f, (world.y - camera.transform.position.y) / unit + Screen.height / 2f);
	Console.WriteLine("click at " + Input.mousePosition.x + ", " + Input.mousePosition.y);
	Engine.Frame(0.02f, KeyCode.Mouse0);
}
