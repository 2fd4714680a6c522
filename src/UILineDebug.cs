/*
 * Empty component with no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UILineDebug : MonoBehaviour
{
}
