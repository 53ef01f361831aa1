/*
 * Shows or hides the video button each frame, depending on whether the scene's placement object
 * reports a video as ready. Once it reports not ready, checking pauses for 60 seconds. If the
 * placement object is missing, the lookup is retried every 10 seconds.
 */
using UnityEngine;

public class CalneniaTapjoyCheckVideo : MonoBehaviour {
	public GameObject videoButton;

	private CalneniaTapjoyPlacement tjPlace;

	private bool checkNow;
	private bool endVideo;

	private int count;

	private void Start () {

		SetTj ();
	}

	private void SetTj()
	{
		GameObject tapObj;
		
		tapObj = GameObject.Find ("CalneniaTapjoyPlacement");


		if(tapObj != null)
		{
			tjPlace = tapObj.GetComponent<CalneniaTapjoyPlacement>();
		}

		count++;

		// The count starts at 1 from Start, so retries stop when count reaches 18. From then on
		// checkNow stays true and SetTj is no longer scheduled.
		if(count<18)
		{
			checkNow = false;
		}

	}


	private void Update () {
		
		if(!endVideo)
		{

			if(tjPlace != null)
			{
				if(tjPlace.CheckVideoOk())
				{
					videoButton.SetActive(true);
					
				}
				else
				{
					videoButton.SetActive(false);
					
					endVideo = true;
					Invoke("EndVideoFalse",60);
				}
				
				
			}
			else
			{
				if(!checkNow)
				{
					Debug.Log("CalneniaTapjoyCheckVideo : tjPlace is null" );
					checkNow = true;
					Invoke("SetTj",10);
				}
			}



		}
	}


	private void EndVideoFalse()
	{
		endVideo = false;

		
	}


}
