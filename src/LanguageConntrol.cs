using UnityEngine;

/// <summary>
/// Keeps the chosen language, static so every scene reads it: 0 is English and 1 is Simplified
/// Chinese.
/// </summary>
public class LanguageConntrol : MonoBehaviour
{
    public static int languageNum = 0;

    public void ChangeLanguage()
    {
        if (languageNum == 0)
        {
            languageNum = 1;
        }
        else
        {
            languageNum = 0;
        }
    }
}
