/*
 * SetPositions puts each icon texture on its object's material. It then mirrors the icons so that
 * the left one has a negative local x and the right one a positive x, keeping y and z.
 */
using UnityEngine;

/// <summary>
/// The popup ad: two icons, one on each side.
/// </summary>
public class IntegerPopupAd : MonoBehaviour {

	public Texture2D LeftIconTexture, RightIconTexture;
	public string LeftURL, RightURL, PublisherName;
	public GameObject LeftIcon, RightIcon;

	public void SetPositions()
	{
		LeftIcon.renderer.material.mainTexture = LeftIconTexture;
		RightIcon.renderer.material.mainTexture = RightIconTexture;
		Vector3 left = LeftIcon.transform.localPosition;
		Vector3 right = RightIcon.transform.localPosition;
		LeftIcon.transform.localPosition = new Vector3(-Mathf.Abs(left.x), left.y, left.z);
		RightIcon.transform.localPosition = new Vector3(Mathf.Abs(right.x), right.y, right.z);
	}
}
