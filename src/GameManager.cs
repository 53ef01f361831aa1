/*
 * SetDoorJewel marks the door openable and sets its jewel; StageClear starts the camera's goal
 * move.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public bool doorOpenOk; //扉を開けられるか
	public EscapeDoorControl door;
	public EscapeCameraControl cameraControl;

	//宝石を扉にセット
	public void SetDoorJewel()
	{
		doorOpenOk = true;
		door.SetJewel();
	}

	//ステージクリア
	public void StageClear()
	{
		cameraControl.GoalCamera();
	}
}
