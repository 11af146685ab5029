/*
 * Jitters a camera's viewport for one second each time the static flag is raised, then restores
 * the full viewport, clears the flag and resets its timers so a later raise shakes again.
 */
using UnityEngine;

public class ScreenShake : MonoBehaviour {

	private float shakeTime;

	private float frameTime;

	public Camera cam;

	private float fps = 20f;

	private float shakeDelta = 0.005f;

	public static bool isshakeCamera = false;

	void Start () {

		shakeTime = 1f;

		fps = 20f;

		frameTime = 0.03f;

		shakeDelta = 0.005f;
	}
	

	void Update () {
	
		if (isshakeCamera && shakeTime > 0) {

			shakeTime -= Time.deltaTime;

			if(shakeTime <= 0)
			{
				cam.rect = new Rect (0f, 0f, 1f, 1f);

				isshakeCamera = false;

				shakeTime = 1f;

				 fps = 20f;
				 
				 frameTime = 0.03f;
				 
				 shakeDelta = 0.005f;
			}
			else
			{
				frameTime += Time.deltaTime;

				// At fps 20 the offset changes once per 0.05 s, and each axis moves by a random
				// amount within ±0.005 of the viewport.
				if (frameTime > 1.0 / fps) {

					frameTime = 0;

					cam.rect = new Rect (shakeDelta * (-1f + (2f * Random.value)), shakeDelta * (-1f + (2f * Random.value)), 1f, 1f);
				}

			}

		}
	}
}
