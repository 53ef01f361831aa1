/*
 * A click sends the camera to this object's close-up pose, and isView blocks further clicks until
 * SetCameraBack is received.
 */
using UnityEngine;

public class EscapeViewObject : MonoBehaviour {

	public EscapeCameraControl cameraControl;
	public Vector3 cameraPos; //カメラの位置
	public Vector3 cameraRot; //カメラの角度
	private bool isView; //カメラが来ているか

	//クリックしたら
	void OnMouseDown()
	{
		if(!isView)
		{
			cameraControl.ChangeCamera(cameraPos,cameraRot,cameraControl.transform.eulerAngles.y,this.gameObject);
			isView = true;
		}
	}

	//カメラが戻った
	void SetCameraBack()
	{
		isView = false;
	}
}
