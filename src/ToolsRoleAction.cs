using UnityEngine;

public class ToolsRoleAction : MonoBehaviour
{
    /// <summary>
    /// Plays the clip on the model's Animation, looping or once.
    /// </summary>
    public void Play(string clip, bool loop)
    {
        Animation model = GetComponent<Animation>();
        model[clip].wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
        model.Play(clip);
    }
}
