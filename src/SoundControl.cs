/*
 * Keeps this object's button sprite in step with the shared game-sound flag, checked each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundControl : MonoBehaviour 
{
	public Sprite SoundOn;

	public Sprite SoundOff;

	public Button SoundButton;


	void Start ()
	{
		SoundButton = GetComponent<Button>();

		SoundButton.image.overrideSprite = SoundOn;
	}
	void Update ()
	{
		if (MenuControl.isGameSoundOn) 
		{
			SoundButton.image.overrideSprite = SoundOn;
		}

		if (!MenuControl.isGameSoundOn) 
		{
			SoundButton.image.overrideSprite = SoundOff;
		}
	}


}
