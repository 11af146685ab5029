/*
 * Chooses the English or Simplified Chinese picture for each of the five tutorial images from
 * LanguageConntrol.languageNum. This is redone every frame, so a language change shows on the next
 * frame. Setting overrideSprite leaves each Image's own sprite in place, and a null override falls
 * back to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContainerControl : MonoBehaviour
{
    public Image tutorial1;
    public Image tutorial2;
    public Image tutorial3;
    public Image tutorial4;
    public Image tutorial5;

    public Sprite EnglishTutorial1;
    public Sprite EnglishTutorial2;
    public Sprite EnglishTutorial3;
    public Sprite EnglishTutorial4;
    public Sprite EnglishTutorial5;

    public Sprite SimpleChineseTutorial1;
    public Sprite SimpleChineseTutorial2;
    public Sprite SimpleChineseTutorial3;
    public Sprite SimpleChineseTutorial4;
    public Sprite SimpleChineseTutorial5;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Values other than 0 and 1 leave whatever override was last set.
        if (LanguageConntrol.languageNum == 0)
        {
            tutorial1.overrideSprite = EnglishTutorial1;
            tutorial2.overrideSprite = EnglishTutorial2;
            tutorial3.overrideSprite = EnglishTutorial3;
            tutorial4.overrideSprite = EnglishTutorial4;
            tutorial5.overrideSprite = EnglishTutorial5;

        }
        if (LanguageConntrol.languageNum == 1)
        {
            tutorial1.overrideSprite = SimpleChineseTutorial1;
            tutorial2.overrideSprite = SimpleChineseTutorial2;
            tutorial3.overrideSprite = SimpleChineseTutorial3;
            tutorial4.overrideSprite = SimpleChineseTutorial4;
            tutorial5.overrideSprite = SimpleChineseTutorial5;
        }


    }
}
