using UnityEngine;

public class EscapeGetItem : MonoBehaviour {

	public GameObject itemObj;
	public int itemButtonNum; //アイテムがボタンのどのナンバーか
	private ItemManager manager; //アイテムマネージャー
	private bool isGet;

	private string rSeName = "se_GetItem";

	// Use this for initialization
	void Start () {
		manager = GameObject.Find("ItemManager").GetComponent<ItemManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		GetItem();
	}

	public void GetItem()
	{
		// Guards against counting the same pickup twice, including calls from outside OnMouseDown.
		if(!isGet)
		{
			//SE
			Instantiate(Resources.Load(rSeName));

			manager.GetItemInGame(itemButtonNum); //取ったアイテムを知らせる
			isGet = true;
			itemObj.SetActive(false); //しまう
			
		}
	}

}
