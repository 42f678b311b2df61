/*
 * A MonoBehaviour with no members, so the frame loop calls nothing on it.
 */
using UnityEngine;

public class GameTaskTishi : MonoBehaviour
{
}
