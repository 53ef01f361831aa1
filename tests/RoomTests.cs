/*
 * Each test gets a fresh room from the constructor, which rebuilds it and plays one frame so every
 * Start runs, then drives it by sending messages to active objects found by name and advancing the
 * frame loop. Shown tells whether an object is active, since Find skips inactive ones. Timings are
 * in 0.1 s frames, so Play(1) is ten frames.
 */
using UnityEngine;
using Xunit;

public class RoomTests
{
	private static Transform Cam => GameObject.Find("MainCamera").transform;

	public RoomTests()
	{
		Example.Room();
		Engine.Play(0);
	}

	private static bool Shown(string name) => GameObject.Find(name) != null;

	private static void Send(string name, string message = "OnMouseDown", object value = null) => GameObject.Find(name).SendMessage(message, value);

	[Fact]
	public void ItemIsPickedUpOnceAndUsedOnlyWhenSelected()
	{
		EscapeGetItem jewel = GameObject.Find("Jewel").GetComponent<EscapeGetItem>();
		Send("Jewel");
		// Calling GetItem again after the click checks that no second se_GetItem(Clone) is made.
		jewel.GetItem();
		Assert.Single(Engine.objects, o => o.name == "se_GetItem(Clone)");
		Assert.True(Shown("JewelButton") && !Shown("Jewel"));
		// Using the spot with no item selected must leave the door jewel hidden; selecting slot 0,
		// JewelButton, then lets it through.
		Send("JewelSpot");
		Assert.False(Shown("DoorJewel"));
		Send("ItemManager", "SelectButton", 0);
		Send("JewelSpot");
		Assert.True(Shown("DoorJewel") && !Shown("JewelButton") && !Shown("JewelSpot"));
	}

	[Fact]
	public void DoorOpensWithTheJewelAndClearsOnce()
	{
		Animation door = GameObject.Find("Door").GetComponent<Animation>();
		Send("Door");
		Assert.False(door.isPlaying);
		Send("Jewel");
		Send("ItemManager", "SelectButton", 0);
		Send("JewelSpot");
		Send("Door");
		Assert.True(door.isPlaying);
		// After ten frames for the door, a second click must end with the camera at goalPos (0,
		// 1.5, 5) from Room.
		Engine.Play(1);
		Send("Door");
		Engine.Play(1);
		Assert.Equal(new Vector3(0, 1.5f, 5), Cam.position);
	}

	[Theory]
	[InlineData(270, 360)]
	[InlineData(90, 0)]
	public void GoalCameraTurnsTheShortWay(float from, float to)
	{
		Cam.eulerAngles = new Vector3(0, from, 0);
		Send("MainCamera", "GoalCamera");
		Engine.Play(2);
		Assert.Equal(to, Cam.eulerAngles.y);
	}

	[Fact]
	public void CameraLooksCloserAndComesBack()
	{
		Cam.eulerAngles = new Vector3(0, 180, 0);
		Send("Painting");
		Engine.Play(0.5f);
		// The second click while moving must change nothing; after 0.5 s the camera sits at the
		// painting's cameraPos.
		Send("Painting");
		Engine.Play(0.5f);
		Assert.Equal(new Vector3(2, 1.5f, 3), Cam.position);
		Assert.False(Shown("swipe_anim"));
		Send("MainCamera", "BackCamera");
		// The yaw of 180 is back within 0.9 s, but swipe_anim must reappear only one frame later.
		Engine.Play(0.9f);
		Assert.False(Shown("swipe_anim"));
		Assert.Equal(new Vector3(0, 180, 0), Cam.eulerAngles);
		Engine.Play(0.1f);
		Assert.True(Shown("swipe_anim"));
		// Once back, the painting accepts a click again and turns the camera to its cameraRot.
		Send("Painting");
		Engine.Play(0.5f);
		Assert.Equal(new Vector3(0, 90, 0), Cam.eulerAngles);
	}

	[Fact]
	public void VideoButtonHidesForAMinuteAfterAVideo()
	{
		Engine.Play(0);
		Assert.True(Shown("VideoButton"));
		Send("VideoButton", "OnClick");
		Engine.Play(59);
		Assert.False(Shown("VideoButton"));
		Engine.Play(2);
		Assert.True(Shown("VideoButton"));
	}

	[Fact]
	public void CheckVideoRetriesEveryTenSecondsThenStops()
	{
		// The placement's Start, which requests content, runs only once it is reactivated; the
		// button must appear within 12 s of that when it comes 5 s in, but not when it comes 200 s
		// in.
		foreach (float late in new[] { 5f, 200f })
		{
			Example.Room();
			GameObject placement = GameObject.Find("CalneniaTapjoyPlacement");
			placement.SetActive(false);
			Engine.Play(late);
			placement.SetActive(true);
			Engine.Play(4);
			Assert.False(Shown("VideoButton"));
			Engine.Play(8);
			Assert.Equal(late < 10, Shown("VideoButton"));
		}
	}

	[Fact]
	public void ExampleAnswersTypedLines()
	{
		StringWriter output = new();
		Console.SetOut(output);
		// Ghost matches no object, GetItemInGame 0 shows JewelButton, and wait 0.5 lets the
		// painting view finish, as the last printed camera pose shows.
		Console.SetIn(new StringReader("Ghost x\nItemManager GetItemInGame 0\nPainting OnMouseDown\nwait 0.5\n"));
		Example.Main();
		Assert.Contains("No active object: Ghost x", output.ToString());
		Assert.Contains("(2.0, 1.5, 3.0) (0.0, 90.0, 0.0): MainCamera GameManager Door ItemManager JewelButton Jewel ", output.ToString());
	}
}
