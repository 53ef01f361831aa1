using UnityEngine;
using TapjoyUnity;

/// <summary>
/// Wraps one Tapjoy video placement. CheckVideoOk asks for a new video when none is ready.
/// </summary>
public class CalneniaTapjoyPlacement : MonoBehaviour {
	public string placementName;

	private TJPlacement placement;

	private void Start () {
		placement = TJPlacement.CreatePlacement(placementName);
		placement.RequestContent();
	}

	public bool CheckVideoOk()
	{
		if(placement.IsContentReady())
		{
			return true;
		}
		placement.RequestContent();
		return false;
	}

	public void PlayVideo()
	{
		placement.ShowContent();
	}
}
