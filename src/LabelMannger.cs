/*
 * An empty MonoBehaviour, with no methods for the frame loop to call.
 */
using UnityEngine;

public class LabelMannger : MonoBehaviour
{
}
