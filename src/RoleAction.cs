using UnityEngine;

public class RoleAction : MonoBehaviour
{
    /// <summary>
    /// The hero's special move: the clip "Spacial", once.
    /// </summary>
    public void MainPlaySpacial()
    {
        GetComponent<ToolsRoleAction>().Play("Spacial", false);
    }
}
