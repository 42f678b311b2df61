/*
 * On Awake, requests the TGameMenu scene, loads all XML data and task data, and stores the current
 * screen resolution in Global.
 */
using UnityEngine;
using System.Collections.Generic;

public class TGameGateMannger : MonoBehaviour {
	List<GameTaskData> t_tasklist = new List<GameTaskData> ();
    void Awake()
    {
		Tools.LoadScene ("TGameMenu");
		ReadXml.Instance.LoadAllXml();
		test ();
		Tools.getTaskData ();
		Global.Instance.getCurrentScreenSize = new Vector2 (Screen.currentResolution.width, Screen.currentResolution.height); 
	}

	void test(){
	}
	void setprefData(dailytask _newtask, GameTaskItemData t_tasklist){
	}
}
