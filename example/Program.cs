// The start: loads TGameGate and runs frames until TGameMenu is up. Each argument then is a scene
// name, loaded through GameChangeScene.LoadLevel as the menu's buttons would, or a click "x,y".
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

const int Bound = 600;
string shown = null, clip = null, fps = null;
Scenes.Register();
SceneManager.LoadScene("TGameGate");
if (!RunUntil("TGameMenu")) return 1;
foreach (string arg in args)
{
    string[] point = arg.Split(',');
    if (point.Length == 2)
    {
        Engine.click = new Vector2(float.Parse(point[0], CultureInfo.InvariantCulture), float.Parse(point[1], CultureInfo.InvariantCulture));
        Frame();
    }
    else
    {
        GameChangeScene.LoadLevel(arg);
        if (!RunUntil(arg)) return 1;
    }
}
return 0;

// Runs frames until the scene opens, then one second more; false when it never opens.
bool RunUntil(string scene)
{
    for (int i = 0; i < Bound; i++)
    {
        Frame();
        if (shown != scene) continue;
        for (int j = 0; j < 60; j++) Frame();
        return true;
    }
    Console.WriteLine($"{scene} did not open in {Bound} frames");
    return false;
}

void Frame()
{
    Engine.Frame();
    string scene = SceneManager.GetActiveScene().name;
    if (scene != shown)
    {
        shown = scene;
        string more = "";
        if (scene == "TGameChange")
        {
            GameChangeScene c = Scenes.change;
            string bg = c.bg_obj.activeSelf ? "bg_obj" : c.bg01_obj.activeSelf ? "bg01_obj" : "bg02_obj";
            more = $": background {bg}, tip {c.Sprite_Tip.spriteName}, window {Screen.width}x{Screen.height}";
        }
        Console.WriteLine(scene + " opens" + more);
    }
    if (scene != "TFightScene") return;
    AnimationState playing = Scenes.hero.playing;
    if (playing != null && playing.name != clip)
        Console.WriteLine($"the hero plays {clip = playing.name} ({playing.wrapMode})");
    if (Scenes.fps.text != null && fps == null)
        Console.WriteLine("FPS label: " + (fps = Scenes.fps.text));
}
