/*
 * Keeps shared game state on the single static Global.Instance; its fields outlive scene loads, so
 * tests set and then reset the ones they change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class Global
{
    public static Global Instance = new Global();

    public bool IsGamePause;
    /// <summary>
    /// Starts true; the tests expect a load whose target is TGameMenu to clear it.
    /// </summary>
    public bool IsFristGoinScene = true;
    public GameQuality getGameQuality;
    public bool getIsGameQualityGood;
    public GameModelType currentGameModelType;
    public bool getIsGoInTeachLevel;
    public GamingTipData getGamingTipData = new GamingTipData();
    public string getSceneTipName;
    public Vector2 getCurrentScreenSize;
    public List<GameTaskData> taskDataList = new List<GameTaskData>();

    /// <summary>
    /// The scene being left: read by GameChangeScene.LoadLevel before it opens TGameChange.
    /// </summary>
    public string getLogBeforeSceneName
    {
        get { return SceneManager.GetActiveScene().name; }
    }
}
