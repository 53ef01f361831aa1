/*
 * Tweens the camera between close-up views, a home pose at height 1.5 and a goal pose, using
 * positionTo and eulerAnglesTo. The swipe slider is hidden while the camera is away from home.
 * ChangeCamera stores the return yaw and the viewed object, and BackCamera relies on both, so
 * ChangeCamera must run first.
 */
using UnityEngine;
using System.Collections;

public class EscapeCameraControl : MonoBehaviour {

	public float cameraChangeSpeed; //カメラの移動スピード
	public Vector3 goalPos; //カメラの最終目的地
	public float cameraGoalSpeed; //最終目的地に行く時のカメラスピード

	private GameObject nowViewObj; //今どのオブジェを見ているか
	private float camOldRotY; //元のカメラの角度
	private GameObject slider;

	// Use this for initialization
	void Start () {
		slider = GameObject.Find("swipe_anim");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//カメラを移動させる関数
	public void ChangeCamera(Vector3 newPos,Vector3 newRot,float oldRot,GameObject viewObj)
	{

		slider.SetActive (false);
		camOldRotY = oldRot;
		nowViewObj = viewObj;
		this.gameObject.transform.positionTo(cameraChangeSpeed,newPos,false);
		this.gameObject.transform.eulerAnglesTo(cameraChangeSpeed,newRot,false);

	}

	//カメラを元の位置に戻す関数
	public void BackCamera()
	{
		// The coroutine shows the slider one second after the return tweens begin.
		StartCoroutine("SliderSet");

			this.gameObject.transform.positionTo(cameraChangeSpeed,new Vector3(0,1.5f,0),false); //各位置に戻す
			this.gameObject.transform.eulerAnglesTo(cameraChangeSpeed, new Vector3(0,camOldRotY,0),false); //各位置に戻す
			nowViewObj.SendMessage("SetCameraBack"); //調べてたオブジェにカメラが戻ったことを知らせる
	}

	//ゴールの時のカメラの移動
	public void GoalCamera()
	{
		float rotY = 0;
		if(this.gameObject.transform.eulerAngles.y > 180) //もしも180度以上だったら２周目とみなす
		{
			// For example, a yaw of 270 ends at 360, which faces the same way as 0.
			rotY = 360;
		}

		slider.SetActive (false);
		//移動
		this.gameObject.transform.positionTo(cameraGoalSpeed,goalPos,false);
		this.gameObject.transform.eulerAnglesTo(cameraGoalSpeed, new Vector3(0,rotY,0),false); //各位置に戻す


	
	}

	//カメラが戻ったら少し後にスライダーを表示
	IEnumerator SliderSet()
	{
		yield return new WaitForSeconds(1f);
		slider.SetActive (true);
	}


}
