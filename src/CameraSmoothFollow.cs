/*
 * Keeps a camera trailing a target transform at fixed offsets. Assigning target snaps the camera
 * onto those offsets at once. After that, FixedUpdate eases height and depth toward them on each
 * physics step, or only depth while in tunnel mode. The tunnel enter and leave methods switch that
 * mode and the camera pitch, and UpAcion/DownAcion shift the depth offset.
 */
using UnityEngine;

public class CameraSmoothFollow : MonoBehaviour {

	private Transform _target;
	public Transform target{
		set{ 
			_target = value; 
			// The snap keeps the current x; only height and depth jump to the target plus yD and
			// zD.
			this.transform.position = new Vector3 (this.transform.position.x,target.position.y+yD,target.position.z+zD); 
		}
		get{ return _target;}
	}
    public bool IsGoinSuiDao;
	public float smoothTime = 0.01f;
	private Vector3 cameraVelocity = Vector3.zero;
    public bool IsStartMoveCamera = true;
    private float xD = -0.04f;
    private float yD = 7.994f;
    private float zD = -2f;
	void FixedUpdate () {
        if (target != null && !IsGoinSuiDao)
        {
            if (Global.Instance.IsGamePause || !IsStartMoveCamera)
            {
                return;
            }
            float x = this.transform.position.x + (xD + target.position.x - this.transform.position.x) * 0.4f;

            // Each step covers 40% of the remaining gap: with camera z 0, target z 10 and zD -2
            // the gap is 8, so z becomes 3.2.
            float y = this.transform.position.y + (yD + target.position.y - this.transform.position.y) * 0.4f;
            float z = this.transform.position.z + (zD + target.position.z - this.transform.position.z) * 0.4f;
            if (y >= 8.5)
            {
                y = 8.5f;
            }
            this.transform.position = new Vector3(this.transform.position.x, y, z);
        }
        else if(target != null && IsGoinSuiDao){
            // In tunnel mode the height stays where SetCameraGoInSuidao put it, and only depth
            // follows the target.
            float z = this.transform.position.z + (zD + target.position.z - this.transform.position.z) * 0.4f;
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, z);
        }
	}
    /// <summary>
    /// Setcameras the goin suidao.
    /// </summary>
    public void SetCameraGoInSuidao()
    {
        this.transform.position = new Vector3(this.transform.position.x, 2f, this.transform.position.z);
        this.transform.localRotation = Quaternion.Euler(new Vector3(26.1f, 0, 0));
        IsGoinSuiDao = true;
    }
    /// <summary>
    /// Setcameras the goout suidao.
    /// </summary>
    public void SetCameraGoOutSuidao()
    {
        this.transform.position = new Vector3(this.transform.position.x, target.position.y + yD, target.position.z + zD);
        this.transform.localRotation = Quaternion.Euler(new Vector3(51.7f, 0, 0));
        IsGoinSuiDao = false;
    }
    public void UpAcion() {
        // Starting from -2, zD can step up to 0 or down to -4 and no further in either direction.
        if (zD>=-0.17f)
        {
            return;
        }
        zD += 2;
    }
    public void DownAcion()
    {
        if (zD <= -3.07f)
        {
            return;
        }
        zD -= 2;
    }
}
