using UnityEngine;

public class EscapeItemUse : MonoBehaviour {

	public int itemNum;
	public GameObject targetObj; //メッセージを送る対象
	public string targetMessage;　//対象に送るメッセージ
	private ItemManager manager; //アイテムマネージャー
	private bool isUsed;

	private string rSeName = "se_ItemUse";
	

	// Use this for initialization
	void Start () {
		manager = GameObject.Find("ItemManager").GetComponent<ItemManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(!isUsed)
		{
			//対象にメッセージを送る(今選んでいるボタンが使うアイテムの番号じゃないと送られない)
			if(itemNum == manager.GetButtonNow())
			{
				//SE
				Instantiate(Resources.Load(rSeName));

				// The target receives its message before the item is reported as used.
				targetObj.SendMessage(targetMessage); //メッセージを送る
				manager.UseItem(itemNum); //使ったアイテムを知らせる
				isUsed = true; //使い終わった
				this.gameObject.SetActive(false);　//しまう
			}
		}

	}
}
