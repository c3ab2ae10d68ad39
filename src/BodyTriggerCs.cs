/*
 * Two static level-complete flags on an otherwise empty component.
 */
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour {

	public static bool EditorlevelComplete, Islevelcompleted;
}
