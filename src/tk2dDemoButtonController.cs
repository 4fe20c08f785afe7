/*
 * Rotates its object each frame about its up axis at 4, -4 or 0 degrees per second, as the spin
 * methods set.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/Demo/tk2dDemoButtonController")]
public class tk2dDemoButtonController : MonoBehaviour
{
	float spinSpeed;
	
	void Update() {
		transform.Rotate (Vector3.up, spinSpeed * Time.deltaTime);
	}
	
	void SpinLeft() {
		spinSpeed = 4.0f;
	}
	
	void SpinRight() {
		spinSpeed = -4.0f;
	}
	
	void StopSpinning() {
		spinSpeed = 0.0f;
	}
}
