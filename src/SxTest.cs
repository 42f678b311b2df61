/*
 * Plays hero animations from test buttons and keeps a reusable pool of effect models. Start finds
 * the child "hero_01_1" and caches its ToolsRoleAction and RoleAction. OnGUI then redraws the
 * buttons on every GUI event. Six buttons play a named clip through ToolsRoleAction, and the
 * seventh calls RoleAction.MainPlaySpacial. GetPrefFunc and delayHideEffect form an effect pool,
 * keyed by prefab name, that reuses models once they have been hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SxTest : MonoBehaviour
{
    private ToolsRoleAction _action;
    private RoleAction _newaction;

    private Vector3 _newposition = Vector3.zero;

    private AnimationState _state;
    public UIPlayTween _player;
    // Use this for initialization
    void Start()
    {
        // Both lookups need a child named hero_01_1, because Find returns null when it is missing
        // and the chained call then throws.
        _action = transform.Find("hero_01_1").GetComponentInChildren<ToolsRoleAction>();
        _newaction = transform.Find("hero_01_1").GetComponentInChildren<RoleAction>();
    }

    // Update is called once per frame
    void Update()
    {
          
    }

    void OnGUI()
    {

        GUI.Label(new Rect(10, 10, 200, 200), "测试");
        // The buttons are chained with else if, so once one reports a click, the buttons after it
        // are skipped for that GUI event and at most one action runs.
        if (GUI.Button(new Rect(20, 20, 200, 80), "动作1"))
        {
            _action.Play("Fight", false);
        }
        else if (GUI.Button(new Rect(20, 120, 200, 80), "动作2"))
        {
            _action.Play("walk", false);
        }
        else if (GUI.Button(new Rect(20, 220, 200, 80), "动作3"))
        {
            _action.Play("faild", false);
        }
        else if (GUI.Button(new Rect(20, 320, 200, 80), "动作4"))
        {
            _action.Play("Happy", false);
        }
        else if (GUI.Button(new Rect(20, 420, 200, 80), "动作5"))
        {
            _action.Play("Named", false);
        }
        else if (GUI.Button(new Rect(20, 520, 200, 80), "动作6"))
        {
            _action.Play("Head", false);
        }
        else if (GUI.Button(new Rect(20, 620, 200, 80), "动作7"))
        {
            _newaction.MainPlaySpacial();
        }

    }

    private LabelMannger Obj_Label;
    public GameObject culbObj;
    GameTaskTishi tishiObj;
    int logBoxNum;
    bool IsStart;
    float t_time;
    int t_count;
    Dictionary<string, List<GameObject>> effectWorldList = new Dictionary<string, List<GameObject>>();


    /// <summary>
    /// The first request for a name loads the prefab from Resources/modelPref/effect and creates
    /// its list.
    /// </summary>
    private GameObject GetPrefFunc(string prefName, Transform parent)  //获取3d模型资源
    {
        GameObject pre = null;
        if (effectWorldList.ContainsKey(prefName))
        {
            bool isReused = false;
            for (int i = 0; i < effectWorldList[prefName].Count; i++)
            {
                // An inactive entry is treated as free, since delayHideEffect deactivates entries
                // when their time runs out.
                if (!effectWorldList[prefName][i].activeSelf)
                {
                    pre = effectWorldList[prefName][i];
                    isReused = true;
                    pre.SetActive(true);
                    break;
                }
            }
            if (!isReused)
            {
                // When every pooled copy is still active, a new copy is made, so the list grows by
                // one.
                pre = Instantiate(Resources.Load("modelPref/effect/" + prefName), parent) as GameObject;
                effectWorldList[prefName].Add(pre);
            }
        }
        else
        {
            pre = Instantiate(Resources.Load("modelPref/effect/" + prefName), parent) as GameObject;
            List<GameObject> list = new List<GameObject>();
            list.Add(pre);
            effectWorldList.Add(prefName, list);
        }
        // Every returned object, whether reused or new, hides again after 1.5 seconds, and the
        // coroutine runs on this component.
        StartCoroutine(delayHideEffect(pre));
        return pre;
    }
    IEnumerator delayHideEffect(GameObject effect)
    {
        yield return new WaitForSeconds(1.5f);
        effect.SetActive(false);
    }
}
