/*
 * Drives a Unity loading screen. On web builds, Update polls each frame how much of the "GamePlay"
 * level has streamed in, fills the slider and percentage label, and loads that level once it
 * reaches 100. Sitelocked builds do this only when the page address contains one of two configured
 * substrings; otherwise they hide the bar and show a notice. A separate splash coroutine advances
 * through the splash screens every three seconds, then shows the loading image and loads scene
 * index 1.
 */
using UnityEngine;
using System.Collections;

public class PreLoader : MonoBehaviour 
{
	public enum SelectedGameType{Ours, Sitelocked}
	public enum DeviceType{Mobile, Web}
	
	public string url1Contains;
	public string url2Contains;
	public string BratalinLink;
	float percentage;
	float perc;
	public UILabel label;
	public UISlider progressBar;
	
	public  GameObject[] splashScreens;
	public GameObject loadingImage;
	int splashIndex = 0;
	
	public SelectedGameType GameType;
	public DeviceType CurrentDeviceType;
	
	public void ClickedPreloader ()
	{
		Application.OpenURL("http://www.games.example/?utm_campaign=desperatewizard&utm_medium=brandedgames&utm_source="+ Application.absoluteURL);
	}
	
	public void Update ()
	{
		
	if (CurrentDeviceType == DeviceType.Web)
		{
			if (GameType == SelectedGameType.Sitelocked)
			{
						if (Application.absoluteURL.Contains(url1Contains) || Application.absoluteURL.Contains(url2Contains))
						{
								DownloadGame();
								// The label only starts showing the number at 61 percent or more;
								// at 45 percent it keeps its previous text.
								if (percentage >= 61f)
									label.text = perc + "%";
						}
						else{
							progressBar.gameObject.SetActive(false);
							label.text = "This game is sitelocked\nFor demonstration only";
						}
			}
			else if (GameType == SelectedGameType.Ours)
			{
				DownloadGame();
				label.text = perc + "%";
			}
		}
	}

	public IEnumerator CR_LoadNextSplash ()
	{
		yield return new WaitForSeconds(3.0f);
		splashIndex ++;
		ToggleSplashScreens();
		// The coroutine restarts itself, so it advances one splash screen every three seconds.
		StartCoroutine(CR_LoadNextSplash());
	}

	public void ToggleSplashScreens()
	{
		for (int i = 0; i < splashScreens.Length; i++)
		{
			splashScreens[i].SetActive(false);
			// If the index is past the last screen, the last screen is hidden and the main level
			// loads. For example, with three screens an index of 3 hides screen 2.
			if (splashIndex <= splashScreens.Length-1)
			{
				splashScreens[splashIndex].SetActive(true);
			}
			else
			{
				splashScreens[splashIndex-1].SetActive(false);
				ToggleLoadingImage(true);
				StopCoroutine("CR_LoadNextSplash");
				LoadMainLevel();
			}
		}
	}

	void ToggleLoadingImage (bool _value)
	{
		loadingImage.SetActive(_value);
	}

	void LoadMainLevel()
	{
		Application.LoadLevel(1);
	}


	void DownloadGame()
	{
		percentage = Application.GetStreamProgressForLevel("GamePlay")*100f;
		// The progress is rounded for display, so 0.634 becomes 63.4 and then 63.
		perc = Mathf.RoundToInt(percentage);
		progressBar.value = Application.GetStreamProgressForLevel("GamePlay");
		Debug.Log(Application.streamedBytes.ToString());
		// At full progress the bar is hidden and the level is loaded by name.
		if (percentage >= 100f)
		{
			progressBar.gameObject.SetActive(false);
			Application.LoadLevel("GamePlay");
		}
	}

	public void ClickedBratalin ()
	{
		Application.OpenURL(BratalinLink);
	}
}
