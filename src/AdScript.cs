using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AdScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ShowAd (); //Call the show ad method as soon as you enter this scene in order to play one ad
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ShowAd() {
		// Only shows when the "video" placement is ready; otherwise GameScene loads straight away,
		// as when the ad fails.
		if(Advertisement.IsReady("video")) {
			var options = new ShowOptions { resultCallback = HandleShowResult};
			Advertisement.Show("video", options); //there are different ad spots for ads, we currently have one spot for videos
		}
		else {
			SceneManager.LoadScene("GameScene");
		}
	}

	/// <summary>
	/// Finished, failed and skipped all load GameScene, so the player moves on however the ad ends.
	/// </summary>
	void HandleShowResult (ShowResult result) {
		switch(result) {
		case ShowResult.Finished: //user watched adcompletely
			SceneManager.LoadScene("GameScene");
			break;
		case ShowResult.Failed:
			SceneManager.LoadScene("GameScene");
			break;
		case ShowResult.Skipped:
			SceneManager.LoadScene("GameScene");
			break;
		}
	}
}
