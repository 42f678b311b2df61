// The engine player's part: the scenes that the scripts expect, built on the engine stand-in. The
// example and the tests use the same scenes; TGameMenu and FishPool hold no code of this project
// and open empty.
using UnityEngine;

public static class Scenes
{
    public static GameChangeScene change;
    public static Animation hero;
    public static CameraSmoothFollow follow;
    public static UILabel fps;

    public static void Register()
    {
        Engine.scenes["TGameGate"] = () => new GameObject("TGameGate").AddComponent<TGameGateMannger>();
        Engine.scenes["TGameChange"] = () =>
        {
            change = new GameObject("TGameChange").AddComponent<GameChangeScene>();
            change.bg_obj = new GameObject("bg_obj");
            change.bg01_obj = new GameObject("bg01_obj");
            change.bg02_obj = new GameObject("bg02_obj");
            change.bg02_obj.SetActive(false);
            change.Sprite_Tip = new GameObject("Sprite_Tip").AddComponent<UISprite>();
            change.jindutiao = new GameObject("jindutiao").AddComponent<UISprite>();
        };
        Engine.scenes["TFightScene"] = () =>
        {
            GameObject panel = new GameObject("SxTest");
            GameObject model = new GameObject("hero_01_1");
            model.transform.parent = panel.transform;
            hero = model.AddComponent<Animation>();
            model.AddComponent<ToolsRoleAction>();
            model.AddComponent<RoleAction>();
            panel.AddComponent<SxTest>();
            follow = new GameObject("Main Camera").AddComponent<CameraSmoothFollow>();
            follow.target = model.transform;
            fps = new GameObject("FPS").AddComponent<UILabel>();
            fps.gameObject.AddComponent<ShowFPSMannger>().label = fps;
        };
    }
}
