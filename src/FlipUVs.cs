using UnityEngine;

public class FlipUVs : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Negating x scale mirrors the object horizontally once at start.
		GetComponent<Renderer> ().transform.localScale = new Vector3 (-(GetComponent<Renderer> ()).transform.localScale.x, 
			GetComponent<Renderer> ().transform.localScale.y, 
			GetComponent<Renderer> ().transform.localScale.z);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
