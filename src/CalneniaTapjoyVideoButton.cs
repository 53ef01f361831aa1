using UnityEngine;

public class CalneniaTapjoyVideoButton : MonoBehaviour {

	private CalneniaTapjoyPlacement tjPlace;
	// Use this for initialization
	private void Start () {

		GameObject tapObj;

		// Looked up once in Start; if it is absent then, clicks do nothing.
		tapObj = GameObject.Find ("CalneniaTapjoyPlacement");

		if(tapObj != null)
		{
			tjPlace = tapObj.GetComponent<CalneniaTapjoyPlacement>();
		
		}

	}
	
	// Update is called once per frame
	private void Update () {


	
	}

	private void OnClick()
	{
		if(tjPlace != null)
		{
			tjPlace.PlayVideo();
		}
	}
}
