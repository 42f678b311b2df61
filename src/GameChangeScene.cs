/*
 * Runs an intermediate loading screen. The static LoadLevel records the scene to open and the
 * scene being left, then opens TGameChange. Start reads those statics to pick backgrounds, display
 * scale and a tip sprite, then launches the async load. When bg02_obj is active the loaded scene
 * is held back: Update fills the progress bar each frame and lets the scene activate only after
 * the bar is full and secondLoading has been called. Otherwise the next scene activates as soon as
 * it finishes loading.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameChangeScene : MonoBehaviour
{
    private AsyncOperation async = null;
    private UILabel LaloadingValue;
    public bool IsStartLoading = false;
    private bool IsOverLoading = false;
    private float loadingSpeed = 0.001f;                          //进度条速度
    /// <summary>
    /// Static, so the value set by LoadLevel survives the switch into this scene.
    /// </summary>
    private static string nextSceneName;                      //场景名
    private static string beforeSceneName;
    public GameObject bg_obj;
    public GameObject bg01_obj;
    public GameObject bg02_obj;
    public UISprite Sprite_Tip;
    public UISprite jindutiao;
    private string[] normalTipList = { "1", "2", "3", "4", "5", "6" };
    private string[] poolTipList = { "1", "2", "7" };
    private string[] poolGameTipList = { "7", "2", "1" };
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        if (nextSceneName == "TGameGate")
        {
            bg_obj.SetActive(false);
            bg01_obj.SetActive(true);
        }
        else if (nextSceneName == "TGameMenu") {
            // The first entry into the menu shows bg01 and clears the flag, so later entries show
            // bg.
            if (Global.Instance.IsFristGoinScene)
            {
                Global.Instance.IsFristGoinScene = false;
                bg_obj.SetActive(false);
                bg01_obj.SetActive(true);
                bg02_obj.SetActive(false);
            }
            else {
                bg_obj.SetActive(true);
                bg01_obj.SetActive(false);
                bg02_obj.SetActive(false);
            }
            // Arriving from FishPool overrides the first-entry choice made above.
            if (beforeSceneName == "FishPool")
            {
                bg_obj.SetActive(true);
                bg01_obj.SetActive(false);
                bg02_obj.SetActive(false);
            }
            if (Global.Instance.getGameQuality == GameQuality.GameQuality_Low && !Global.Instance.getIsGameQualityGood && Global.Instance.currentGameModelType == GameModelType.GameModelType_Normal)
            {
                DesignContentScale.SetScale(ScreenType.ScreenType_Two);
            }
        }
        else if(nextSceneName == "FishPool"){
            bg_obj.SetActive(true);
            bg01_obj.SetActive(false);
            bg02_obj.SetActive(false);
            
        }
        else
        {
            bg_obj.SetActive(true);
            bg01_obj.SetActive(false);
            if (nextSceneName == "TFightScene" && Global.Instance.getGameQuality == GameQuality.GameQuality_Low && Global.Instance.getIsGameQualityGood && Global.Instance.currentGameModelType == GameModelType.GameModelType_Normal)
            {
                DesignContentScale.SetScale(ScreenType.ScreenType_One);
            }
        }
        // The teaching level in the fight scene always shows Tip1 instead of advancing a rotation.
        if (nextSceneName == "TFightScene"&&Global.Instance.getIsGoInTeachLevel)
        {
            onSetSpriteTip("Tip1");
        }
        else
        {
            onSetSpriteTip();
        }
        jindutiao.fillAmount = 0;
        // bg02_obj is left untouched for TGameGate and for unlisted scenes, so its state in the
        // scene decides whether the gated progress bar runs.
        if (bg02_obj.activeSelf)
        {
            IsStartLoading = true;

        }
        StartCoroutine(AsyncLoadScene(nextSceneName));        //场景跳转
    }
    void Update() {
        if (IsStartLoading)
        {
            // The bar advances per frame, not per second: at 0.001 it needs 1000 frames to fill,
            // at 0.03 about 34.
            jindutiao.fillAmount += loadingSpeed;
            if (jindutiao.fillAmount >= 1.0f && IsOverLoading)
            {
            	async.allowSceneActivation = true;
            }
        }
    }
    /// <summary>
    /// Speeds the bar up and allows activation once it fills; without this call a held scene never
    /// activates.
    /// </summary>
    public void secondLoading() {
        loadingSpeed = 0.03f;
        IsOverLoading = true;
    }
    public static void LoadLevel(string _nextSceneName)
    {
        nextSceneName = _nextSceneName;
        beforeSceneName = Global.Instance.getLogBeforeSceneName;
        SceneManager.LoadScene("TGameChange");
    }
    IEnumerator AsyncLoadScene(string sceneName)
    {
        yield return new WaitForFixedUpdate();        //延迟执行，为了防止画面闪烁锯齿，等铺完地板。
        async = SceneManager.LoadSceneAsync(sceneName);
        if (IsStartLoading)
        {
            // Set right after LoadSceneAsync returns, so the scene cannot activate before the bar
            // has finished.
            async.allowSceneActivation = false;
        }
        yield return async.isDone;
    }
    void OnDestroy()
    {
        async = null;
    }
    private void onSetSpriteTip(string tipName="")
    {
        // A tip name passed in is kept; without one, fight, pool and menu scenes take the next tip
        // of their list.
        if (nextSceneName == "TFightScene" && tipName == "")
        {
            if (Global.Instance.currentGameModelType == GameModelType.GameModelType_Level)
            {
                // The indices live in Global, so each rotation continues across loads. Reaching
                // the list length wraps back to 0: for example, indexPoolGame 3 gives Tip7 and
                // leaves the index at 1.
                if (Global.Instance.getGamingTipData.indexPoolGame >= poolGameTipList.Length)
                {
                    Global.Instance.getGamingTipData.indexPoolGame = 0;
                }
                tipName = "Tip" + poolGameTipList[Global.Instance.getGamingTipData.indexPoolGame];
                Global.Instance.getGamingTipData.indexPoolGame += 1;
            }
            else
            {
                if (Global.Instance.getGamingTipData.indexNormal >= normalTipList.Length)
                {
                    Global.Instance.getGamingTipData.indexNormal = 0;
                }
                tipName = "Tip" + normalTipList[Global.Instance.getGamingTipData.indexNormal];
                Global.Instance.getGamingTipData.indexNormal += 1;
            }
        }
        else if (nextSceneName == "FishPool" || nextSceneName == "TGameMenu") {
            if (Global.Instance.getGamingTipData.indexPool >= poolTipList.Length)
            {
                Global.Instance.getGamingTipData.indexPool = 0;
            }
            tipName = "Tip" + poolTipList[Global.Instance.getGamingTipData.indexPool];
            Global.Instance.getGamingTipData.indexPool += 1;
        }
        // Other scenes that are not given a name store and show an empty sprite name.
        Global.Instance.getSceneTipName = tipName;
        Sprite_Tip.spriteName = tipName;
        Sprite_Tip.MakePixelPerfect();
    }
}
