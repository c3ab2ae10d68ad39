/*
 * Holds just two public static flags, Isintro and Skiponceclicked, with no behaviour.
 */
using UnityEngine;

public class SmoothFollowCs : MonoBehaviour {

	public static bool Isintro, Skiponceclicked;
}
