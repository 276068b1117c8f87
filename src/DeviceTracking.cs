using UnityEngine;


public class DeviceTracking : MonoBehaviour {

	public float xAdjust = 1.0f;
	public float yAdjust = 1.0f;
	public float zAdjust = 1.0f;

	// Use this for initialization
	void Start () {
		Input.gyro.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Applies the unbiased gyro rate each frame, negated on x and y, scaled by fixed factors;
		// the adjust fields are not used here. Z is never rotated.
		transform.Rotate((-Input.gyro.rotationRateUnbiased.x) * 3.95f, (-Input.gyro.rotationRateUnbiased.y) * 3.75f, 0);
	}
}
