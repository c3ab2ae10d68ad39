/*
 * An empty component that adds no behaviour.
 */
using UnityEngine;

public class Scalingbuttons : MonoBehaviour {
}
