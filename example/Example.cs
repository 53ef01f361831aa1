// The start: plays the engine's part for one room.
using UnityEngine;

public static class Example
{
	/// <summary>
	/// Builds the room, plays one frame so each Start runs, then handles one typed line at a time
	/// until input ends, printing the state after each.
	/// </summary>
	public static void Main()
	{
		Room();
		Engine.Play(0);
		Print();
		for (string line; (line = Console.ReadLine()) != null; Print())
		{
			// Lines split on single spaces: "wait 0.5" plays Frames(0.5) = 5 frames; otherwise
			// "Name Method [n]" sends Method to the active object Name with n parsed as an int, as
			// in "ItemManager GetItemInGame 0".
			string[] words = line.Split(' ');
			if (words[0] == "wait")
				Engine.Play(float.Parse(words[1]));
			else if (GameObject.Find(words[0]) is GameObject obj)
				obj.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
			else
				Console.WriteLine("No active object: " + line);
		}
	}

	public static void Room()
	{
		// Clearing first drops the objects and pending tasks of any earlier room, so Room can be
		// called again.
		Engine.Clear();
		new GameObject("swipe_anim");
		EscapeCameraControl cam = Add<EscapeCameraControl>("MainCamera");
		cam.transform.position = new Vector3(0, 1.5f, 0);
		cam.cameraChangeSpeed = 0.5f;
		cam.cameraGoalSpeed = 2;
		cam.goalPos = new Vector3(0, 1.5f, 5);

		GameManager manager = Add<GameManager>("GameManager");
		manager.cameraControl = cam;
		manager.door = Add<EscapeDoorControl>("Door");
		manager.door.gameObject.AddComponent<Animation>();
		// Hidden objects start inactive, so Find and the frame loop skip them until something
		// activates them.
		manager.door.jewelObj = Hidden("DoorJewel");

		Add<ItemManager>("ItemManager").itemButtons = new[] { Hidden("JewelButton") };
		EscapeGetItem jewel = Add<EscapeGetItem>("Jewel");
		jewel.itemObj = jewel.gameObject;
		EscapeItemUse use = Add<EscapeItemUse>("JewelSpot");
		use.targetObj = manager.gameObject;
		use.targetMessage = "SetDoorJewel";

		EscapeViewObject painting = Add<EscapeViewObject>("Painting");
		painting.cameraControl = cam;
		painting.cameraPos = new Vector3(2, 1.5f, 3);
		painting.cameraRot = new Vector3(0, 90, 0);

		Add<CalneniaTapjoyPlacement>("CalneniaTapjoyPlacement").placementName = "video";
		Add<CalneniaTapjoyCheckVideo>("VideoCheck").videoButton = Hidden("VideoButton").AddComponent<CalneniaTapjoyVideoButton>().gameObject;
	}

	private static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	private static GameObject Hidden(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	private static void Print()
	{
		// Only active objects are listed, in creation order, after the camera's position and
		// angles at one decimal.
		Transform cam = GameObject.Find("MainCamera").transform;
		Console.WriteLine("camera " + cam.position + " " + cam.eulerAngles + ": " + string.Join(" ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name)));
	}
}
