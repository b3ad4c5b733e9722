/*
 * Drives the main menu. It blinks the eye images, shows the exit panel when Escape is pressed, and
 * opens external pages and shows or hides the exit and purchase panels from button handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainMenu : MonoBehaviour {

	public Image[] Eyes;
	private bool _eye;
	public Image TitleGlow;
	public GameObject ExitPanel,InAppPanel;
	void Start () {

		InvokeRepeating ("EyesOn", 0.5f, 0.5f);

	}
	
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if (!ExitPanel.activeInHierarchy)
			{
				ExitPanel.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Each call flips _eye, which makes the even-indexed and odd-indexed eyes swap visibility
	/// every half second.
	/// </summary>
	void EyesOn()
	{
		_eye = !_eye;

		for (int i = 0; i < Eyes.Length; i++) {
			if (i % 2 == 0) {
				Eyes [i].enabled = _eye;
			} else {
				Eyes [i].enabled = !_eye;
			}
		}
	}

	public void MoreGames()
	{
		Application.OpenURL (AddAdsIds.more_games);
	}

	public void RateUs()
	{
		Application.OpenURL (AddAdsIds.rates_us);
	}

	public void PrivacyPolicy()
	{
		Application.OpenURL (AddAdsIds.privacy_policy);
	
	}

	public void NoAds()
	{
		InAppPanel.SetActive (true);


	}

	public void ExitYes()
	{
		Application.Quit ();


	}

	public void ExitNo()
	{
		ExitPanel.SetActive (false);
		InAppPanel.SetActive (false);
	}
}
