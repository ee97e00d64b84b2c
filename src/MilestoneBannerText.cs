/*
 * Shows the car's distance, rounded down to whole thousands, in the "UsernameText" text mesh, and
 * turns this object's own text font green at start. For example, a DistOfCar of 2750 shows "
 * Distance = 2000".
 */
using UnityEngine;

[System.Serializable]
public class MilestoneBannerText : MonoBehaviour
{
	private TextMesh t;

	private TextMesh myTextMesh;

	public MilestoneBannerText()
	{
	}

	public virtual void Start()
	{
		this.t = (TextMesh)base.transform.GetComponent(typeof(TextMesh));
		this.t.font.material.color = Color.green;
		GameObject usernameText = GameObject.Find("UsernameText");
		this.myTextMesh = (TextMesh)usernameText.GetComponent(typeof(TextMesh));
	}

	public virtual void Update()
	{
		// The text is left alone if no "UsernameText" object was found at Start.
		if (this.myTextMesh)
		{
			int thousands = Mathf.FloorToInt(SphereAdd.DistOfCar / 1000);
			checked
			{
				this.myTextMesh.text = "   Distance = " + (thousands * 1000).ToString();
			}
		}
	}
}
