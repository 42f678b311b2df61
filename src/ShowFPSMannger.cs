/*
 * Shows the frame rate on a label. Frames are counted until more than f_UpdateInterval of real
 * time has passed, then divided by that elapsed time; for example, 30 frames over 0.5 s gives
 * FPS:60.00.
 */
using UnityEngine;

public class ShowFPSMannger : MonoBehaviour {

	public UILabel label; //设置帧数文本
	private float f_LastInterval; //被更新时的实时时间
    private int i_Frames;      //每秒钟帧数
	private float f_Fps;       //当前的FPS
	public float f_UpdateInterval = 0.5f; // 更新帧率值的时间间隔
	
	// Use this for initialization
	void Start()
	{
		f_LastInterval = Time.realtimeSinceStartup;
		i_Frames = 0;
	}
	
	void Update()
	{
		++i_Frames;
		if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
		{
			f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
			i_Frames = 0;
			f_LastInterval = Time.realtimeSinceStartup;
			label.text="FPS:"+f_Fps.ToString("f2");
		}
	}
}
