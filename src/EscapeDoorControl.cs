using UnityEngine;

public class EscapeDoorControl : MonoBehaviour {

	public GameObject jewelObj;
	private GameManager manager; //ゲームマネージャー
	private bool isOpen;

	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
		// Public so it can be called again when doorOpenOk becomes true.
		SetJewel();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//宝石をセットする
	public void SetJewel()
	{
		if(manager.doorOpenOk)
		{
			jewelObj.SetActive(true);
		}
	}

	//クリックしたら
	void OnMouseDown()
	{
		if(manager.doorOpenOk && !isOpen) //まだ開いてなくて、宝石をセットしていたら
		{
			animation.Play();
			manager.StageClear();
			// Keeps StageClear from running on a second click.
			isOpen = true;
		}
	}
}
