using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroLoadScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads GameScene directly, without showing an ad.
	/// </summary>
	public void StartHunting (){
		SceneManager.LoadScene ("GameScene");
	}
}
