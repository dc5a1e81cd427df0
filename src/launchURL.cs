/*
 * Opens URL with Application.OpenURL whenever urlLinkOrWeb is called.
 */
using UnityEngine;

public class launchURL : MonoBehaviour {
	public string URL;
	 public void urlLinkOrWeb()
	{
		Application.OpenURL(URL);
	}

}
