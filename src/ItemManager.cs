/*
 * Shows item buttons by index and tracks the selected one; UseItem hides that button and resets
 * selection to -1.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {

	public GameObject[] itemButtons; //アイテムボタン
	private int buttonNow = -1; //選んでいるボタン(-1はなし)

	//ボタンを表示
	public void GetItemInGame(int num)
	{
		itemButtons[num].SetActive(true);
	}

	public int GetButtonNow()
	{
		return buttonNow;
	}

	//ボタンを選ぶ
	public void SelectButton(int num)
	{
		buttonNow = num;
	}

	//ボタンから外す
	public void UseItem(int num)
	{
		itemButtons[num].SetActive(false);
		buttonNow = -1;
	}
}
