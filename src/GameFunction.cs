/*
 * Runs one round of a survival game: it counts how long the player stays alive, shows that time,
 * keeps a best time per game mode in PlayerPrefs, and spawns timed hazards around the player.
 * Start resets the static flags shared with other scripts and sets up looping background music. It
 * then either zeroes the clock or resumes it from UnityAdsControl.continue_time when
 * FinishedVideoAds is set. Each Update frame first matches the music to the pause and music
 * settings, then runs one of two branches picked by MenuControl.GameModeType. Mode 2 only drops
 * missiles and bombs on fixed timers; mode 1 also cycles background colours and runs several
 * hazard timers side by side. Each multi-step pattern (big lasers, normal lasers, small lasers)
 * uses a float timer, a sub-timer counted from the start of the wave, and int counters that let
 * each step fire once before all are reset.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
/// <summary>
/// Placed on a GameObject that also has a SpriteRenderer, because the mode-1 colour cycle recolours
/// this object along with UpBackground and DownBackground.
/// </summary>
public class GameFunction : MonoBehaviour
{
    /// <summary>
    /// Static flag that flips between false and true every 5 seconds of the mode-1 colour cycle,
    /// and is forced back to false by Start.
    /// </summary>
    public static bool isRotationRight;
    /// <summary>
    /// True only while a small-laser pattern is running; set when the pattern starts and cleared
    /// when its 7.5-second sub-timer ends.
    /// </summary>
    public bool isSmallLaserTrapExist;
    /// <summary>
    /// Best survival time for mode 1, loaded from the "HighScore" key and written back through
    /// SaveScore.
    /// </summary>
    public float HighScore;
    /// <summary>
    /// Best survival time for mode 2, kept under the separate "HighScore2" key so the two modes
    /// never overwrite each other.
    /// </summary>
    public float HighScore2;
    /// <summary>
    /// Label that shows the rounded survival time, total_time2, each frame while the clock runs.
    /// </summary>
    public Text SurviceTime;
    /// <summary>
    /// Static and reset in Start, because static fields keep their values when the scene reloads;
    /// while true, the clock stops, the banner is shown and the best score is checked every frame.
    /// </summary>
    public static bool isPlayerDead;
    /// <summary>
    /// The clock only advances once this is true; Start sets it to false, so something outside this
    /// file must set it to begin a round.
    /// </summary>
    public static bool isGameStarted;

    /// <summary>
    /// Set to the latest instance in Start, so other scripts can reach this component without a
    /// scene search.
    /// </summary>
    public static GameFunction Instance;
    /// <summary>
    /// While false, missile, bomb, big-laser type 1 and normal-laser spawns are held back, and a
    /// running normal-laser cycle is reset.
    /// </summary>
    public static bool isGroundExist = true;

    public Text bestscore;
    /// <summary>
    /// MissileType1 to MissileType3 are picked at random in both modes; MissileType4 is the timed
    /// bomb in mode 2 and the missile aimed at the target in mode 1.
    /// </summary>
    public GameObject MissileType1;
    public GameObject MissileType2;
    public GameObject MissileType3;
    public GameObject MissileType4;

    /// <summary>
    /// Only LaserType1 and LaserType2 are spawned here, chosen once per normal-laser cycle by
    /// RandomLaserType2.
    /// </summary>
    public GameObject LaserType1;
    public GameObject LaserType2;
    public GameObject LaserType3;
    public GameObject LaserType4;
    public GameObject LaserType5;
    public GameObject LaserType6;
    public GameObject LaserType7;

    public GameObject MovingPlatform;

    /// <summary>
    /// BigLaser, CycleLaser and MovingLaserTrap are the three big-laser event patterns; SmallLaser
    /// serves both small-laser patterns.
    /// </summary>
    public GameObject BigLaser;
    public GameObject SmallLaser;
    public GameObject CycleLaser;
    public GameObject CannonBallTrap;
    public GameObject MovingLaserTrap;
    public GameObject ThunderTrap;

    /// <summary>
    /// Raw seconds survived, summed from Time.deltaTime while alive and started; seeded from
    /// UnityAdsControl.continue_time when the round resumes after a video ad.
    /// </summary>
    public float total_time;
    /// <summary>
    /// total_time rounded to two decimals; this is the value displayed, stored as best score, and
    /// checked by the "&gt; 0" gates that start the mode-1 hazards.
    /// </summary>
    public float total_time2;

    /// <summary>
    /// Counts up every frame in both modes; once past 3 seconds a missile spawns and it returns to
    /// 0.
    /// </summary>
    public float time_missile;
    /// <summary>
    /// Grows only while total_time2 &gt; 0; at 5 seconds a normal-laser cycle begins and
    /// time_laser3 takes over timing.
    /// </summary>
    public float time_laser2;
    /// <summary>
    /// Sub-timer of a normal-laser cycle, spacing the eight spawns from 0.1 to 1.4 seconds and
    /// ending the cycle at 12.5 seconds.
    /// </summary>
    public float time_laser3;
    /// <summary>
    /// Counts toward the small-laser event: the pattern is picked after 9 seconds and runs from 10
    /// seconds; time_smallLaser2 times the pattern itself.
    /// </summary>
    public float time_smallLaser;
    public float time_smallLaser2;

    public float time_MovingPlatform;
    public float time_MovingPlatform2;
    public float time_MovingPlatform3;
    public float time_MovingPlatform4;

    /// <summary>
    /// Counts toward the big-laser event: the pattern is picked after 11 seconds and runs from 12;
    /// each pattern resets it to 0 when done.
    /// </summary>
    public float time_BigLaser;
    /// <summary>
    /// Sub-timer for big-laser type 1; its waves fire after 1, 3 and 5 seconds and the pattern ends
    /// at 5.5.
    /// </summary>
    public float time_BigLaser2;

    /// <summary>
    /// time_CycleLaser2 is the sub-timer for big-laser type 2 and follows the same 1, 3, 5 and
    /// 5.5-second steps.
    /// </summary>
    public float time_CycleLaser;
    public float time_CycleLaser2;

    /// <summary>
    /// Sub-timer for big-laser type 3, with the same 1, 3, 5 and 5.5-second steps.
    /// </summary>
    public float time_MovingLaser;
    /// <summary>
    /// Seconds the player has stayed still; more than 2 seconds of stillness while alive calls down
    /// a thunder trap on the target.
    /// </summary>
    public float time_PlayerNoMoving;

    /// <summary>
    /// Drives the mode-1 colour cycle: every 5 seconds moves to the next colour, and at 40 seconds
    /// it wraps to 0. It is restored from continue_time on a resumed round.
    /// </summary>
    public float time_BackgroundColor;

    /// <summary>
    /// Mode-2 bomb timer; a MissileType4 drops each time it passes 2 seconds.
    /// </summary>
    public float time_DropDownBomb;


    /// <summary>
    /// n, n2 and n3 let each of the three big-laser type 1 waves spawn once; they go back to 0 when
    /// the pattern ends.
    /// </summary>
    private int n;
    private int n2;
    private int n3;
    /// <summary>
    /// L guards the one draw of RandomLaserType2 per normal-laser cycle; L0 to L7 each let one of
    /// the eight timed laser spawns fire once.
    /// </summary>
    private int L;
    private int L0;
    private int L1;
    private int L2;
    private int L3;
    private int L4;
    private int L5;
    private int L6;
    private int L7;
    /// <summary>
    /// SL0 to SL6 are the once-per-wave guards shared by both small-laser patterns, since only one
    /// pattern runs per cycle.
    /// </summary>
    private int SL0;
    private int SL1;
    private int SL2;
    private int SL3;
    private int SL4;
    private int SL5;
    private int SL6;
    private int SL7;
    private int SL8;
    private int SL9;
    private int SL10;
    private int CB0;
    /// <summary>
    /// CL0 to CL2 guard the three CycleLaser waves of big-laser type 2.
    /// </summary>
    private int CL0;
    private int CL1;
    private int CL2;
    private int CL3;
    private int CL4;
    /// <summary>
    /// ML0 to ML2 guard the three MovingLaserTrap spawns of big-laser type 3.
    /// </summary>
    private int ML0;
    private int ML1;
    private int ML2;
    private int T1;

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so this is 1 to 3 in mode 2 and 1 to 4 in
    /// mode 1.
    /// </summary>
    public int RandomMissileType;
    /// <summary>
    /// Redrawn every frame of a normal-laser cycle, so each of the eight spawns uses the layout
    /// drawn on the frame it fires.
    /// </summary>
    public int RandomLaserType;
    /// <summary>
    /// Drawn once per normal-laser cycle: 1 spawns LaserType1, 2 spawns LaserType2.
    /// </summary>
    public int RandomLaserType2;
    public int RandomSmallLaserTime;
    public int RandomMovingPlatformTime;

    /// <summary>
    /// Starts at 0, which matches none of the three big-laser patterns, so nothing fires until the
    /// first draw after 11 seconds.
    /// </summary>
    public int RandomBigLaserType;
    /// <summary>
    /// Counter that allows one draw of RandomBigLaserType per big-laser cycle; each pattern sets it
    /// back to 0 when it ends.
    /// </summary>
    private int BigLaserRandomLimited=0;

    /// <summary>
    /// 1 picks the centre burst and 2 the four-corner pattern; 0 before the first draw, so neither
    /// runs.
    /// </summary>
    public int RandomSmallLaserType;
    /// <summary>
    /// Allows one draw of RandomSmallLaserType per small-laser cycle; both patterns set it back to
    /// 0 at their end.
    /// </summary>
    private int SmallLaserRandomLimited=0;

    public AudioClip BackGroundMusic;
    /// <summary>
    /// Created at runtime in Start, not set in the Inspector; Update pauses, plays or stops it
    /// every frame.
    /// </summary>
    AudioSource audio;

    /// <summary>
    /// Filled in Start from the object tagged "Target"; its x position aims the moving laser, the
    /// thunder trap and the mode-1 MissileType4.
    /// </summary>
    public GameObject target;
    public GameObject NewHighScorePNG;

    /// <summary>
    /// Static switch read in Start: true resumes the clock from UnityAdsControl.continue_time,
    /// false starts it from zero.
    /// </summary>
    public static bool FinishedVideoAds;

    public GameObject WarningMessage;

    /// <summary>
    /// Recoloured together with this object's own sprite in the mode-1 colour cycle, so all three
    /// always share one colour.
    /// </summary>
    public GameObject UpBackground;
    public GameObject DownBackground;



    // Use this for initialization
    void Start()
    {
        // Hidden at the start of every round.
        WarningMessage.SetActive(false);

        // Cleared before the music check below, so in Start that check always passes and only the
        // music setting decides whether music plays.
        GamePause.isGamePause = false;
        isRotationRight = false;
        // Looked up by tag; the hazards that aim at the player read this object's x position.
        target = GameObject.FindGameObjectWithTag("Target");
        // Requests a 60 fps cap. All hazard timing here uses Time.deltaTime, so spawn timing stays
        // the same at any frame rate.
        Application.targetFrameRate = 60;
        // Adds a new AudioSource to this object on each Start; the clip is assigned before any
        // call to Play.
        audio = gameObject.AddComponent<AudioSource>();
        audio.clip = BackGroundMusic;

        if (GamePause.isGamePause == false)
        {
            if (audio.isPlaying == false)
            {
                if (MenuControl.isGameMusicOn == true)
                {
                    audio.Play();
                }
                
            }
        }
        // Set after Play, but it still applies to the clip already playing, so the music repeats
        // until paused or stopped.
        audio.loop = true;
        isGroundExist = true;
        ScreenShake.isshakeCamera = false;
        isPlayerDead = false;
        isGameStarted = false;
        // Assigned after the static flags are reset, so other scripts that read Instance see a
        // fully reset round.
        Instance = this;



        // Each mode reads its own key, and only the block for the current mode writes bestscore;
        // with no saved key, the label and NewHighScorePNG keep their scene state.
        if (PlayerPrefs.HasKey("HighScore"))
        {
            if(MenuControl.GameModeType == 1)
            {
                HighScore = PlayerPrefs.GetFloat("HighScore");

                // languageNum 0 gives English text and 1 Chinese; any other value leaves bestscore
                // unchanged.
                if (LanguageConntrol.languageNum == 0)
                {
                    bestscore.text = "Best High Score: " + HighScore.ToString() + " seconds";
                }
                else if (LanguageConntrol.languageNum == 1)
                {
                    bestscore.text = "最高分: " + HighScore.ToString() + " 秒";
                }

                // Hides the new-record image left from an earlier round; Update shows it again
                // when the saved best is beaten.
                NewHighScorePNG.SetActive(false);
            }
            
        }
        // Mode-2 twin of the block above, using HighScore2 and the "HighScore2" key.
        if (PlayerPrefs.HasKey("HighScore2"))
        {
            if(MenuControl.GameModeType == 2)
            {
                HighScore2 = PlayerPrefs.GetFloat("HighScore2");

                if(LanguageConntrol.languageNum == 0)
                {
                    bestscore.text = "Best High Score: " + HighScore2.ToString() + " seconds";
                }
                else if (LanguageConntrol.languageNum == 1)
                {
                    bestscore.text = "最高分: " + HighScore2.ToString() + " 秒";
                }

                NewHighScorePNG.SetActive(false);
            }
        }

        // A fresh round zeroes the colour timer, the label, the clock and continue_time, so no
        // earlier value carries over.
        if(FinishedVideoAds == false)
        {
            time_BackgroundColor = 0;
            SurviceTime.text = "0.0";
            UnityAdsControl.continue_time = 0;
            total_time = 0;
        }
        // A resumed round sets both the clock and the colour timer to continue_time, so the
        // background resumes at the matching colour step.
        if (FinishedVideoAds == true)
        {
            time_BackgroundColor = UnityAdsControl.continue_time;
            total_time = UnityAdsControl.continue_time;
            // Math.Round works on double with two decimals; for example 12.3468 becomes 12.35,
            // cast back to float.
            total_time2 = (float)Math.Round(total_time, 2);
            SurviceTime.text = total_time2.ToString();
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Runs every frame: pausing pauses the music, and unpausing starts it again if it stopped
        // and music is enabled.
        if(GamePause.isGamePause == true)
        {
            audio.Pause();
        }
        else if(GamePause.isGamePause == false)
        {
            if(audio.isPlaying == false)
            {
                if (MenuControl.isGameMusicOn == true)
                {
                    audio.Play();
                }
            }
        }

        // Checked after the pause handling, so turning music off stops the source on the same
        // frame, even right after a Play.
        if (MenuControl.isGameMusicOn == false)
        {
            audio.Stop();
        }
        
        // Mode 2 has only missiles and bombs. Both timers run before the round starts and after
        // death; the spawns themselves wait for a living player and existing ground.
        if(MenuControl.GameModeType == 2)
        {
            time_missile += Time.deltaTime;
            time_DropDownBomb += Time.deltaTime;
            
            // The clock runs only while alive and started. The banner is hidden every such frame
            // and shown every frame after death.
            if (isPlayerDead == false && GameFunction.isGameStarted)
            {
                AdManager.Instance.HiddenBanner();
                total_time += Time.deltaTime;
                // Rounded copy of total_time used for display, continue_time and the best-score
                // checks; see the mode-1 branch for the same steps.
                total_time2 = (float)Math.Round(total_time, 2);

                SurviceTime.text = total_time2.ToString();
            }
            // Runs every frame after death, which stays cheap: once a new best is saved, the
            // stored value equals total_time2 and the strict "<" test fails from then on.
            if (isPlayerDead == true)
            {
                AdManager.Instance.ShowBanner();
                // Keeps the final time so a resumed round (FinishedVideoAds true) can continue
                // from it in Start.
                UnityAdsControl.continue_time = total_time2;
                
                if (PlayerPrefs.HasKey("HighScore2"))
                {
                    // Strictly greater is needed to count as a record; matching the saved best
                    // neither saves nor shows NewHighScorePNG.
                    if(PlayerPrefs.GetFloat("HighScore2") < total_time2)
                    {
                        HighScore2 = total_time2;
                        SaveScore2();
                        if (LanguageConntrol.languageNum == 0)
                        {
                            bestscore.text = "New Best High Score: " + HighScore2.ToString() + " seconds";
                        }
                        else if (LanguageConntrol.languageNum == 1)
                        {
                            bestscore.text = "新纪录: " + HighScore2.ToString() + " 秒";
                        }
                        NewHighScorePNG.SetActive(true);
                    }
                }
                else if(PlayerPrefs.HasKey("HighScore2") == false)
                {
                    // With no saved key, any time counts as the first best score; SaveScore2
                    // creates the key, so on later frames the comparison branch runs instead.
                    HighScore2 = total_time2;
                    SaveScore2();
                    if (LanguageConntrol.languageNum == 0)
                    {
                        bestscore.text = "New Best High Score: " + HighScore2.ToString() + " seconds";
                    }
                    else if (LanguageConntrol.languageNum == 1)
                    {
                        bestscore.text = "新纪录: " + HighScore2.ToString() + " 秒";
                    }
                    NewHighScorePNG.SetActive(true);
                }
            }


            //Background Change Color
            if (total_time2 > 0)
            {


                // The colour cycle advances only while the clock has moved and the player lives;
                // on death the last colour stays.
                if (isPlayerDead == false)
                {
                    // Each frame starts from the first colour and the later ifs override it in
                    // order, so the last passing threshold wins. At 17 seconds the 5, 10 and 15
                    // tests pass, giving the blue (51,103,161) step with isRotationRight true.
                    time_BackgroundColor += Time.deltaTime;

                    // GetComponent runs again on every assignment; all three renderers get the
                    // same colour each time.
                    gameObject.GetComponent<SpriteRenderer>().color = new Color32(204, 73, 73, 255);
                    UpBackground.GetComponent<SpriteRenderer>().color = new Color32(204, 73, 73, 255);
                    DownBackground.GetComponent<SpriteRenderer>().color = new Color32(204, 73, 73, 255);

                    isRotationRight = false;

                    if (time_BackgroundColor >= 5)
                    {

                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(194, 94, 94, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(194, 94, 94, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(194, 94, 94, 255);

                        isRotationRight = true;
                    }
                    if (time_BackgroundColor >= 10)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 82, 105, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(255, 82, 105, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(255, 82, 105, 255);

                        isRotationRight = false;

                    }
                    if (time_BackgroundColor >= 15)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(51, 103, 161, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(51, 103, 161, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(51, 103, 161, 255);

                        isRotationRight = true;

                    }
                    if (time_BackgroundColor >= 20)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(195, 195, 100, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(195, 195, 100, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(195, 195, 100, 255);

                        isRotationRight = false;

                    }
                    if (time_BackgroundColor >= 25)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 194, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 194, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 194, 255);

                        isRotationRight = true;

                    }
                    if (time_BackgroundColor >= 30)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 61, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 61, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 61, 255);

                        isRotationRight = false;

                    }
                    if (time_BackgroundColor >= 35)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(109, 197, 108, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(109, 197, 108, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(109, 197, 108, 255);

                        isRotationRight = true;

                    }
                    // The reset comes after the colour tests, so the frame that reaches 40 keeps
                    // the last colour and the next frame starts at the first again.
                    if (time_BackgroundColor >= 40)
                    {
                        time_BackgroundColor = 0;
                    }

                }
            }
            

            // Spawns at a random x in [-12, 12] at height 6 with no rotation; time_missile is
            // reset only when a missile spawns.
            if (time_missile > 3F && isPlayerDead == false && isGroundExist == true)
            {
                Vector3 pos = new Vector3(UnityEngine.Random.Range(-12f, 12f), 6F, 0);
                // Range(1, 4) gives 1, 2 or 3, so MissileType4 is never picked here; it is spawned
                // by the bomb timer below.
                RandomMissileType = UnityEngine.Random.Range(1, 4);

                if (RandomMissileType.Equals(1))
                {
                    Instantiate(MissileType1, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }
                if (RandomMissileType.Equals(2))
                {
                    Instantiate(MissileType2, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }
                if (RandomMissileType.Equals(3))
                {
                    Instantiate(MissileType3, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }

                time_missile = 0F;
            }

            // Bombs fall more often than missiles (past 2 seconds against past 3) and in a
            // narrower x band of [-8, 8].
            if (time_DropDownBomb > 2F && isPlayerDead == false && isGroundExist == true)
            {
                Vector3 pos = new Vector3(UnityEngine.Random.Range(-8f, 8f), 6F, 0);
                Instantiate(MissileType4, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                time_DropDownBomb = 0F;
            }

        }


        // Mode 1 runs the same clock, banner and best-score steps as mode 2 against the
        // "HighScore" key, then adds the colour cycle and all the laser, missile and thunder
        // hazards.
        if (MenuControl.GameModeType == 1)
        {
            // As in mode 2, the clock only moves once isGameStarted is true and stops at death;
            // total_time2 keeps its value after death.
            if (isPlayerDead == false && isGameStarted)
            {
                AdManager.Instance.HiddenBanner();
                total_time += Time.deltaTime;
                total_time2 = (float)Math.Round(total_time, 2);

                SurviceTime.text = total_time2.ToString();
            }
            // Runs every frame after death. SaveScore makes the key exist, and the strict "<" test
            // then stops further writes.
            if (isPlayerDead == true)
            {
                AdManager.Instance.ShowBanner();
                UnityAdsControl.continue_time = total_time2;
                if (PlayerPrefs.HasKey("HighScore"))
                {
                    // A new best must beat the saved value strictly; an equal time is not a
                    // record.
                    if(PlayerPrefs.GetFloat("HighScore") < total_time2)
                    {
                        HighScore = total_time2;
                        SaveScore();
                        if (LanguageConntrol.languageNum == 0)
                        {
                            bestscore.text = "New Best High Score: " + HighScore.ToString() + " seconds";
                        }
                        else if (LanguageConntrol.languageNum == 1)
                        {
                            bestscore.text = "新纪录: " + HighScore.ToString() + " 秒";
                        }

                        NewHighScorePNG.SetActive(true);
                    }
                }
                else if (PlayerPrefs.HasKey("HighScore") == false)
                {
                    // First round in mode 1: no key yet, so the time is saved at once and flagged
                    // as a new record.
                    HighScore = total_time2;
                    SaveScore();
                    if (LanguageConntrol.languageNum == 0)
                    {
                        bestscore.text = "New Best High Score: " + HighScore.ToString() + " seconds";
                    }
                    else if (LanguageConntrol.languageNum == 1)
                    {
                        bestscore.text = "新纪录: " + HighScore.ToString() + " 秒";
                    }

                    NewHighScorePNG.SetActive(true);
                }
            }

            //Background Change Color
            if (total_time2 > 0)
            {


                // Same colour sequence and 40-second wrap as the mode-2 branch; the last passing
                // threshold sets the colour and isRotationRight.
                if (isPlayerDead == false)
                {
                    time_BackgroundColor += Time.deltaTime;

                    gameObject.GetComponent<SpriteRenderer>().color = new Color32(204, 73, 73, 255);
                    UpBackground.GetComponent<SpriteRenderer>().color = new Color32(204, 73, 73, 255);
                    DownBackground.GetComponent<SpriteRenderer>().color = new Color32(204, 73, 73, 255);

                    isRotationRight = false;
                    if (time_BackgroundColor >= 5)
                    {

                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(194, 94, 94, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(194, 94, 94, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(194, 94, 94, 255);

                        isRotationRight = true;
                    }
                    if (time_BackgroundColor >= 10)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 82, 105, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(255, 82, 105, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(255, 82, 105, 255);

                        isRotationRight = false;
                    }
                    if (time_BackgroundColor >= 15)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(51, 103, 161, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(51, 103, 161, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(51, 103, 161, 255);

                        isRotationRight = true;
                    }
                    if (time_BackgroundColor >= 20)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(195, 195, 100, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(195, 195, 100, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(195, 195, 100, 255);

                        isRotationRight = false;
                    }
                    if (time_BackgroundColor >= 25)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 194, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 194, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 194, 255);

                        isRotationRight = true;
                    }
                    if (time_BackgroundColor >= 30)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 61, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 61, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(76, 194, 61, 255);

                        isRotationRight = false;
                    }
                    if (time_BackgroundColor >= 35)
                    {
                        gameObject.GetComponent<SpriteRenderer>().color = new Color32(109, 197, 108, 255);
                        UpBackground.GetComponent<SpriteRenderer>().color = new Color32(109, 197, 108, 255);
                        DownBackground.GetComponent<SpriteRenderer>().color = new Color32(109, 197, 108, 255);

                        isRotationRight = true;
                    }
                    // Wrapping here means isRotationRight flips every 5 seconds for the whole
                    // round.
                    if (time_BackgroundColor >= 40)
                    {
                        time_BackgroundColor = 0;
                    }

                }
            }
            

            // Keeps running before the round starts and after death; the missile spawn below
            // checks for a living player.
            time_missile += Time.deltaTime;

            // These three event timers start once total_time2 is above 0 and keep counting after
            // death, because total_time2 stays set.
            if (total_time2 > 0)
            {
                time_laser2 += Time.deltaTime;
                time_smallLaser += Time.deltaTime;
                time_BigLaser += Time.deltaTime;
            }






            // Random Nice Stuff Event
            if (time_BigLaser >11F)
            {
                // The pattern is drawn in the second before it runs (past 11 seconds, runs from
                // 12); the counter stops a new draw on every frame.
                if (BigLaserRandomLimited < 1)
                {
                    // Range(1, 4) gives 1 to 3: five-column big lasers, rows of cycle lasers, or
                    // moving lasers aimed at the target.
                    RandomBigLaserType = UnityEngine.Random.Range(1, 4);
                    BigLaserRandomLimited++;
                }
            }


            // The only big-laser pattern gated on isGroundExist. Three waves of five lasers at y
            // -0.44, with columns 4 apart and each wave shifted in x: -7..9, then -6..10, then
            // -8..8.
            if (isGroundExist == true && time_BigLaser >= 12 && RandomBigLaserType.Equals(1))
            {
                time_BigLaser2 += Time.deltaTime;
                Vector3 rot = new Vector3(0f, 0f, 0f);
                // The n guard lets the wave fire on the first frame past 1 second and never again
                // until the reset below.
                if (time_BigLaser2 > 1 && n < 1)
                {
                    Vector3 pos1 = new Vector3(-7f, -0.44f, 0);
                    Vector3 pos2 = new Vector3(-3f, -0.44f, 0);
                    Vector3 pos3 = new Vector3(1f, -0.44f, 0);
                    Vector3 pos4 = new Vector3(5f, -0.44f, 0);
                    Vector3 pos5 = new Vector3(9f, -0.44f, 0);
                    Instantiate(BigLaser, pos1, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos2, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos3, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos4, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos5, Quaternion.Euler(rot));
                    n++;
                }

                // Second wave at 3 seconds, shifted one unit right of the first.
                if (time_BigLaser2 > 3 && n2 < 1)
                {
                    Vector3 pos6 = new Vector3(-6f, -0.44f, 0);
                    Vector3 pos7 = new Vector3(-2f, -0.44f, 0);
                    Vector3 pos8 = new Vector3(2f, -0.44f, 0);
                    Vector3 pos9 = new Vector3(6f, -0.44f, 0);
                    Vector3 pos10 = new Vector3(10f, -0.44f, 0);
                    Instantiate(BigLaser, pos6, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos7, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos8, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos9, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos10, Quaternion.Euler(rot));

                    n2++;
                }

                // Third wave at 5 seconds, shifted one unit left of the first, so it sits on x =
                // 0.
                if (time_BigLaser2 > 5 && n3 < 1)
                {
                    Vector3 pos11 = new Vector3(-8f, -0.44f, 0);
                    Vector3 pos12 = new Vector3(-4f, -0.44f, 0);
                    Vector3 pos13 = new Vector3(0f, -0.44f, 0);
                    Vector3 pos14 = new Vector3(4f, -0.44f, 0);
                    Vector3 pos15 = new Vector3(8f, -0.44f, 0);
                    Instantiate(BigLaser, pos11, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos12, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos13, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos14, Quaternion.Euler(rot));
                    Instantiate(BigLaser, pos15, Quaternion.Euler(rot));

                    n3++;
                }

                // Ends the pattern half a second after the last wave. Zeroing time_BigLaser and
                // BigLaserRandomLimited makes the next event draw again 11 seconds later; one full
                // cycle takes about 17.5 seconds.
                if (time_BigLaser2 >= 5.5F || isGroundExist == false)
                {
                    time_BigLaser2 = 0F;
                    time_BigLaser = 0;
                    n = 0;
                    n2 = 0;
                    n3 = 0;
                    BigLaserRandomLimited = 0;
                }
            }

            // Type 2 puts rows of CycleLaser at y 4.5: nine at even x from -8 to 8, then eight at
            // odd x from -7 to 7, then nine at odd x from -9 to 7.
            if (time_BigLaser >= 12 && RandomBigLaserType.Equals(2))
            {
                time_CycleLaser2 += Time.deltaTime;
                Vector3 rot = new Vector3(0f, 0f, 0f);
                // Fires on the first frame past 1 second; CL0 blocks repeats until the reset.
                if (time_CycleLaser2 > 1 && CL0 < 1)
                {
                    Vector3 pos1 = new Vector3(-8f, 4.5f, 0);
                    Vector3 pos2 = new Vector3(-6f, 4.5f, 0);
                    Vector3 pos3 = new Vector3(-4f, 4.5f, 0);
                    Vector3 pos4 = new Vector3(-2f, 4.5f, 0);
                    Vector3 pos5 = new Vector3(0f, 4.5f, 0);
                    Vector3 pos6 = new Vector3(2f, 4.5f, 0);
                    Vector3 pos7 = new Vector3(4f, 4.5f, 0);
                    Vector3 pos8 = new Vector3(6f, 4.5f, 0);
                    Vector3 pos9 = new Vector3(8f, 4.5f, 0);

                    Instantiate(CycleLaser, pos1, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos2, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos3, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos4, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos5, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos6, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos7, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos8, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos9, Quaternion.Euler(rot));

                    CL0++;
                }

                if (time_CycleLaser2 > 3 && CL1 < 1)
                {
                    Vector3 pos10 = new Vector3(-7f, 4.5f, 0);
                    Vector3 pos11 = new Vector3(-5f, 4.5f, 0);
                    Vector3 pos12 = new Vector3(-3f, 4.5f, 0);
                    Vector3 pos13 = new Vector3(-1f, 4.5f, 0);
                    Vector3 pos14 = new Vector3(1f, 4.5f, 0);
                    Vector3 pos15 = new Vector3(3f, 4.5f, 0);
                    Vector3 pos16 = new Vector3(5f, 4.5f, 0);
                    Vector3 pos17 = new Vector3(7f, 4.5f, 0);


                    Instantiate(CycleLaser, pos10, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos11, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos12, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos13, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos14, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos15, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos16, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos17, Quaternion.Euler(rot));


                    CL1++;
                }

                if (time_CycleLaser2 > 5 && CL2 < 1)
                {
                    Vector3 pos18 = new Vector3(-9f, 4.5f, 0);
                    Vector3 pos19 = new Vector3(-7f, 4.5f, 0);
                    Vector3 pos20 = new Vector3(-5f, 4.5f, 0);
                    Vector3 pos21 = new Vector3(-3f, 4.5f, 0);
                    Vector3 pos22 = new Vector3(-1f, 4.5f, 0);
                    Vector3 pos23 = new Vector3(1f, 4.5f, 0);
                    Vector3 pos24 = new Vector3(3f, 4.5f, 0);
                    Vector3 pos25 = new Vector3(5f, 4.5f, 0);
                    Vector3 pos26 = new Vector3(7f, 4.5f, 0);

                    Instantiate(CycleLaser, pos18, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos19, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos20, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos21, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos22, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos23, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos24, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos25, Quaternion.Euler(rot));
                    Instantiate(CycleLaser, pos26, Quaternion.Euler(rot));

                    CL2++;
                }
                // Same 5.5-second end and reset as type 1, clearing the CL guards and allowing a
                // new draw.
                if (time_CycleLaser2 >= 5.5F)
                {
                    time_BigLaser = 0;
                    time_CycleLaser2 = 0F;
                    CL0 = 0;
                    CL1 = 0;
                    CL2 = 0;
                    BigLaserRandomLimited = 0;
                }
            }

            // Type 3 spawns three MovingLaserTrap objects, each at the target's x when it spawns,
            // after 1, 3 and 5 seconds.
            if (time_BigLaser >= 12 && RandomBigLaserType.Equals(3))
            {
                time_MovingLaser += Time.deltaTime;
                if (time_MovingLaser > 1 && ML0 < 1)
                {
                    // The x is read when the trap spawns, so each trap aims at where the player is
                    // at that moment; the 90-degree z rotation turns the prefab upright.
                    Vector3 pos1 = new Vector3(target.transform.position.x, 0f, 0);
                    Instantiate(MovingLaserTrap, pos1, Quaternion.Euler(new Vector3(0f, 0f, 90f)));
                    ML0++;
                }

                if (time_MovingLaser > 3 && ML1 < 1)
                {
                    Vector3 pos2 = new Vector3(target.transform.position.x, 0f, 0);
                    Instantiate(MovingLaserTrap, pos2, Quaternion.Euler(new Vector3(0f, 0f, 90f)));

                    ML1++;
                }

                if (time_MovingLaser > 5 && ML2 < 1)
                {
                    Vector3 pos3 = new Vector3(target.transform.position.x, 0f, 0);
                    Instantiate(MovingLaserTrap, pos3, Quaternion.Euler(new Vector3(0f, 0f, 90f)));

                    ML2++;
                }

                // Ends type 3 and clears its guards, so the next big-laser event can draw a new
                // pattern.
                if (time_MovingLaser >= 5.5F)
                {
                    time_BigLaser = 0;
                    time_MovingLaser = 0F;
                    ML0 = 0;
                    ML1 = 0;
                    ML2 = 0;
                    BigLaserRandomLimited = 0;
                }
            }

            // Mode 1 draws from four missile types; pos is random across x [-12, 12] and pos2 sits
            // directly above the target at height 6.
            if (time_missile > 3F && isPlayerDead == false && isGroundExist == true)
            {
                Vector3 pos = new Vector3(UnityEngine.Random.Range(-12f, 12f), 6F, 0);
                Vector3 pos2 = new Vector3(target.transform.position.x, 6F, 0);
                // Range(1, 5) gives 1 to 4, so about one missile in four is a MissileType4 aimed
                // at the player.
                RandomMissileType = UnityEngine.Random.Range(1, 5);

                if (RandomMissileType.Equals(1))
                {
                    Instantiate(MissileType1, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }
                if (RandomMissileType.Equals(2))
                {
                    Instantiate(MissileType2, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }
                if (RandomMissileType.Equals(3))
                {
                    Instantiate(MissileType3, pos, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }
                if (RandomMissileType.Equals(4))
                {
                    Instantiate(MissileType4, pos2, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                }

                time_missile = 0F;
            }

            //Thunder Trap
            if (Player.isPlayerMoving == false && total_time2 > 0)
            {
                // Counts up while the player stays still, and the counter is cleared below on any
                // frame the player moves.
                time_PlayerNoMoving += Time.deltaTime;

                // After more than 2 seconds still, one thunder trap falls and the counter
                // restarts, so standing still brings one trap about every 2 seconds.
                if (time_PlayerNoMoving > 2 && isPlayerDead == false)
                {
                    // Spawned at the target's x and y 0.83 with a -90 degree z rotation.
                    Vector3 pos = new Vector3(target.transform.position.x, 0.83f, 0);
                    Instantiate(ThunderTrap, pos, Quaternion.Euler(new Vector3(0f, 0f, -90f)));

                    time_PlayerNoMoving = 0;
                }
            }
            if (Player.isPlayerMoving == true)
            {
                time_PlayerNoMoving = 0;
            }

            //Normal Lasers
            if (time_laser2 >= 5 && isGroundExist == true)
            {
                // Holds the time since the cycle began; the eight steps below fire in order as it
                // passes each threshold.
                time_laser3 += Time.deltaTime;
                // The positions and rotations are rebuilt every frame; the zero defaults are
                // always replaced, because RandomLaserType can only be 1 or 2.
                Vector3 pos1 = new Vector3(0, 0, 0);
                Vector3 pos2 = new Vector3(0, 0, 0);
                Vector3 pos3 = new Vector3(0, 0, 0);
                Vector3 pos4 = new Vector3(0, 0, 0);
                Vector3 pos5 = new Vector3(0, 0, 0);
                Vector3 pos6 = new Vector3(0, 0, 0);
                Vector3 pos7 = new Vector3(0, 0, 0);
                Vector3 pos8 = new Vector3(0, 0, 0);
                Vector3 rot1 = new Vector3(0f, 0f, 0f);
                Vector3 rot2 = new Vector3(0f, 0f, 0f);
                Vector3 rot3 = new Vector3(0f, 0f, 0f);
                Vector3 rot4 = new Vector3(0f, 0f, 0f);
                Vector3 rot5 = new Vector3(0f, 0f, 0f);
                Vector3 rot6 = new Vector3(0f, 0f, 0f);
                Vector3 rot7 = new Vector3(0f, 0f, 0f);
                Vector3 rot8 = new Vector3(0f, 0f, 0f);
                // Range(1, 3) gives 1 or 2; 1 picks the angled layout, 2 the row of upright lasers
                // from x -7 to 7 at spacing 2.
                RandomLaserType = UnityEngine.Random.Range(1, 3);

                if (RandomLaserType.Equals(1))
                {
                    pos1 = new Vector3(1.09f, 0.15f, 0);
                    pos2 = new Vector3(5.5f, 0f, 0);
                    pos3 = new Vector3(-1.37f, 0.19f, 0);
                    pos4 = new Vector3(-4.13f, -0.16f, 0);
                    pos5 = new Vector3(-0.36f, 0.26f, 0);
                    pos6 = new Vector3(-0.13f, -0.77f, 0);
                    pos7 = new Vector3(0.83f, 0.37f, 0);
                    pos8 = new Vector3(0, -28, 0);

                    rot1 = new Vector3(0f, 0f, 14.117f);
                    rot2 = new Vector3(0f, 0f, -16.738f);
                    rot3 = new Vector3(0f, 0f, -46.785f);
                    rot4 = new Vector3(0f, 0f, 41.497f);
                    rot5 = new Vector3(0f, 0f, 80.035f);
                    rot6 = new Vector3(0f, 0f, 105.088f);
                    rot7 = new Vector3(0f, 0f, 55.12f);
                    rot8 = new Vector3(0f, 0, 88f);
                }
                if (RandomLaserType.Equals(2))
                {
                    pos1 = new Vector3(-7f, 0f, 0);
                    pos2 = new Vector3(-5, 0, 0);
                    pos3 = new Vector3(-3, 0, 0);
                    pos4 = new Vector3(-1, 0, 0);
                    pos5 = new Vector3(1, 0, 0);
                    pos6 = new Vector3(3, 0f, 0f);
                    pos7 = new Vector3(5, 0f, 0f);
                    pos8 = new Vector3(7, 0, 0);


                    rot1 = new Vector3(0f, 0f, 0f);
                    rot2 = new Vector3(0f, 0f, 0f);
                    rot3 = new Vector3(0f, 0f, 0f);
                    rot4 = new Vector3(0f, 0f, 0f);
                    rot5 = new Vector3(0f, 0f, 0f);
                    rot6 = new Vector3(0f, 0f, 0f);
                    rot7 = new Vector3(0f, 0f, 0f);
                    rot8 = new Vector3(0f, 0, 0f);

                }
                // The prefab choice is drawn once per cycle, so all eight lasers in a cycle share
                // one prefab even when their positions come from different layouts.
                if (L < 1)
                {
                    RandomLaserType2 = UnityEngine.Random.Range(1, 3);
                    L++;
                }

                // The first laser fires past 0.1 seconds, and the rest follow at 0.2, 0.4, 0.6,
                // 0.8, 1.0, 1.2 and 1.4; each L counter makes its step fire once.
                if (time_laser3 > 0.1F && L0 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos1, Quaternion.Euler(rot1));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos1, Quaternion.Euler(rot1));
                    }
                    L0++;
                }

                if (time_laser3 > 0.2F && L1 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos2, Quaternion.Euler(rot2));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos2, Quaternion.Euler(rot2));
                    }
                    L1++;
                }


                if (time_laser3 > 0.4F && L2 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos3, Quaternion.Euler(rot3));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos3, Quaternion.Euler(rot3));
                    }
                    L2++;
                }


                if (time_laser3 > 0.6F && L3 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos4, Quaternion.Euler(rot4));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos4, Quaternion.Euler(rot4));
                    }
                    L3++;
                }


                if (time_laser3 > 0.8F && L4 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos5, Quaternion.Euler(rot5));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos5, Quaternion.Euler(rot5));
                    }
                    L4++;
                }


                if (time_laser3 > 1F && L5 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos6, Quaternion.Euler(rot6));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos6, Quaternion.Euler(rot6));
                    }
                    L5++;
                }


                if (time_laser3 > 1.2F && L6 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos7, Quaternion.Euler(rot7));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos7, Quaternion.Euler(rot7));
                    }
                    L6++;
                }


                if (time_laser3 > 1.4F && L7 < 1)
                {
                    if (RandomLaserType2 == 2)
                    {
                        Instantiate(LaserType2, pos8, Quaternion.Euler(rot8));
                    }
                    if (RandomLaserType2 == 1)
                    {
                        Instantiate(LaserType1, pos8, Quaternion.Euler(rot8));
                    }
                    L7++;
                }



                // Losing the ground ends a running cycle at once; because the whole block needs
                // isGroundExist, this reset runs on the first frame it is still true after 12.5
                // seconds.
                if (time_laser3 >= 12.5F || isGroundExist == false)
                {
                    // Setting time_laser2 to 0 means the next cycle needs 5 more seconds of
                    // running clock before it starts.
                    time_laser2 = 0F;
                    time_laser3 = 0F;
                    L = 0;
                    L0 = 0;
                    L1 = 0;
                    L2 = 0;
                    L3 = 0;
                    L4 = 0;
                    L5 = 0;
                    L6 = 0;
                    L7 = 0;

                }
            }


            //small lasers
            RandomSmallLaserTime = UnityEngine.Random.Range(12, 16);


            // The pattern is drawn in the second before it starts (past 9 seconds, runs from 10),
            // with one draw per cycle.
            if (time_smallLaser > 9.0F)
            {
                if (SmallLaserRandomLimited < 1)
                {
                    // 1 picks the burst from the centre, 2 the four-corner pattern.
                    RandomSmallLaserType = UnityEngine.Random.Range(1, 3);
                    SmallLaserRandomLimited++;
                }
            }

            // Pattern 1 sends every SmallLaser from (0, 0.5) and varies only the rotation: seven
            // waves from 0.1 to 3 seconds, 29 lasers in all.
            if (time_smallLaser >= 10.0F && RandomSmallLaserType.Equals(1))
            {
            // Raised on every frame the pattern runs, so it stays true until the 7.5-second reset
            // clears it.
            isSmallLaserTrapExist = true;
                time_smallLaser2 += Time.deltaTime;

                // The same point is used for all pattern-1 lasers, so the rotations alone set
                // their directions.
                Vector3 pos = new Vector3(0, 0.5f, 0);

                Vector3 rot1 = new Vector3(0f, 0f, -25f);
                Vector3 rot2 = new Vector3(0f, 0f, -155f);
                Vector3 rot3 = new Vector3(0f, 0f, -270f);
                Vector3 rot4 = new Vector3(0f, 0f, 10f);
                Vector3 rot5 = new Vector3(0f, 0f, -90f);
                Vector3 rot6 = new Vector3(0f, 0f, -190f);
                Vector3 rot7 = new Vector3(0f, 0f, -30f);
                Vector3 rot8 = new Vector3(0f, 0f, -150f);
                Vector3 rot9 = new Vector3(0f, 0f, 0f);
                Vector3 rot10 = new Vector3(0f, 0f, -180f);
                Vector3 rot11 = new Vector3(0f, 0f, -205f);
                Vector3 rot12 = new Vector3(0f, 0f, -25f);
                Vector3 rot13 = new Vector3(0f, 0f, -170f);
                Vector3 rot14 = new Vector3(0f, 0f, -145f);
                Vector3 rot15 = new Vector3(0f, 0f, 30f);
                Vector3 rot16 = new Vector3(0f, 0f, 10f);
                Vector3 rot17 = new Vector3(0f, 0f, 0f);
                Vector3 rot18 = new Vector3(0f, 0f, 60f);
                Vector3 rot19 = new Vector3(0f, 0f, 120f);
                Vector3 rot20 = new Vector3(0f, 0f, 180f);
                Vector3 rot21 = new Vector3(0f, 0f, 240f);
                Vector3 rot22 = new Vector3(0f, 0f, 300f);
                Vector3 rot23 = new Vector3(0f, 0f, 20f);
                Vector3 rot24 = new Vector3(0f, 0f, 80f);
                Vector3 rot25 = new Vector3(0f, 0f, 140f);
                Vector3 rot26 = new Vector3(0f, 0f, 200f);
                Vector3 rot27 = new Vector3(0f, 0f, 260f);
                Vector3 rot28 = new Vector3(0f, 0f, 320f);

                // Each wave checks its sub-timer threshold and its own SL guard, so it fires once
                // on the first frame past the threshold.
                if (time_smallLaser2 > 0.1F && SL0 < 1)
                {
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot1));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot2));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot3));
                    SL0++;
                }

                if (time_smallLaser2 > 0.5F && SL1 < 1)
                {
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot4));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot5));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot6));
                    SL1++;
                }

                if (time_smallLaser2 > 1F && SL2 < 1)
                {
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot7));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot8));
                    // This wave reuses rot5 (-90 degrees) from the wave before.
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot5));
                    SL2++;
                }

                if (time_smallLaser2 > 1.5F && SL3 < 1)
                {
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot9));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot10));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot11));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot12));
                    SL3++;
                }

                if (time_smallLaser2 > 2F && SL4 < 1)
                {
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot13));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot14));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot15));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot16));
                    SL4++;
                }

                if (time_smallLaser2 > 2.5F && SL5 < 1)
                {
                    // Angles 0 to 300 in steps of 60 make six evenly spaced lasers.
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot17));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot18));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot19));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot20));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot21));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot22));
                    SL5++;
                }

                if (time_smallLaser2 > 3F && SL6 < 1)
                {
                    // The same six-way spread turned 20 degrees, so these lasers fall between
                    // those of the wave before.
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot23));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot24));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot25));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot26));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot27));
                    Instantiate(SmallLaser, pos, Quaternion.Euler(rot28));
                    SL6++;
                }

                // The pattern ends 4.5 seconds after the last wave. Zeroing time_smallLaser means
                // the next small-laser event starts 10 seconds later, a cycle of about 17.5
                // seconds.
                if (time_smallLaser2 >= 7.5F)
                {
                    time_smallLaser = 0F;
                    time_smallLaser2 = 0F;
                    SL0 = 0;
                    SL1 = 0;
                    SL2 = 0;
                    SL3 = 0;
                    SL4 = 0;
                    SL5 = 0;
                    SL6 = 0;
                    SL7 = 0;
                    SL8 = 0;
                    SL9 = 0;
                    isSmallLaserTrapExist = false;
                SmallLaserRandomLimited = 0;
                }


            }

            // Pattern 2 fires from four corners, (-8, 4.5), (8, 4.5), (-8, -3) and (8, -3), in
            // waves at 0, 1, 2 and 2.2 seconds: 24 lasers in all.
            if (time_smallLaser >= 10.0F && RandomSmallLaserType.Equals(2))
            {
            isSmallLaserTrapExist = true;
                time_smallLaser2 += Time.deltaTime;

                Vector3 pos1 = new Vector3(-8, 4.5f, 0);
                Vector3 pos2 = new Vector3(8, 4.5f, 0);

                Vector3 pos3 = new Vector3(-8, -3f, 0);
                Vector3 pos4 = new Vector3(8, -3f, 0);

                Vector3 rot1 = new Vector3(0f, 0f, -25f);
                Vector3 rot2 = new Vector3(0f, 0f, 205f);
                Vector3 rot3 = new Vector3(0f, 0f, 3f);
                Vector3 rot4 = new Vector3(0f, 0f, 170f);

                Vector3 rot5 = new Vector3(0f, 0f, -85f);
                Vector3 rot6 = new Vector3(0f, 0f, -15f);
                Vector3 rot7 = new Vector3(0f, 0f, -175f);
                Vector3 rot8 = new Vector3(0f, 0f, -100f);
                Vector3 rot9 = new Vector3(0f, 0f, 65f);
                Vector3 rot10 = new Vector3(0f, 0f, 5f);
                Vector3 rot11 = new Vector3(0f, 0f, 175f);
                Vector3 rot12 = new Vector3(0f, 0f, 105f);

                // The angles fit the corner each laser starts from; there is no rot13 in this set.
                Vector3 rot14 = new Vector3(0f, 0f, -155f);
                Vector3 rot15 = new Vector3(0f, 0f, 25f);
                Vector3 rot16 = new Vector3(0f, 0f, 155f);

                // The "> 0" test passes on the first frame, since deltaTime has already been
                // added, so the first four lasers appear at once.
                if (time_smallLaser2 > 0 && SL0 < 1)
                {
                    Instantiate(SmallLaser, pos1, Quaternion.Euler(rot1));
                    Instantiate(SmallLaser, pos2, Quaternion.Euler(rot2));
                    Instantiate(SmallLaser, pos3, Quaternion.Euler(rot3));
                    Instantiate(SmallLaser, pos4, Quaternion.Euler(rot4));
                    SL0++;
                }
                // Two lasers from each corner, eight in all.
                if (time_smallLaser2 > 1 && SL1 < 1)
                {
                    Instantiate(SmallLaser, pos1, Quaternion.Euler(rot5));
                    Instantiate(SmallLaser, pos1, Quaternion.Euler(rot6));
                    Instantiate(SmallLaser, pos2, Quaternion.Euler(rot7));
                    Instantiate(SmallLaser, pos2, Quaternion.Euler(rot8));
                    Instantiate(SmallLaser, pos3, Quaternion.Euler(rot9));
                    Instantiate(SmallLaser, pos3, Quaternion.Euler(rot10));
                    Instantiate(SmallLaser, pos4, Quaternion.Euler(rot11));
                    Instantiate(SmallLaser, pos4, Quaternion.Euler(rot12));
                    SL1++;
                }
                // Fires the same eight angles as the wave at 1 second, one second later.
                if (time_smallLaser2 > 2 && SL2 < 1)
                {
                    Instantiate(SmallLaser, pos1, Quaternion.Euler(rot5));
                    Instantiate(SmallLaser, pos1, Quaternion.Euler(rot6));
                    Instantiate(SmallLaser, pos2, Quaternion.Euler(rot7));
                    Instantiate(SmallLaser, pos2, Quaternion.Euler(rot8));
                    Instantiate(SmallLaser, pos3, Quaternion.Euler(rot9));
                    Instantiate(SmallLaser, pos3, Quaternion.Euler(rot10));
                    Instantiate(SmallLaser, pos4, Quaternion.Euler(rot11));
                    Instantiate(SmallLaser, pos4, Quaternion.Euler(rot12));
                    SL2++;
                }
                // Last wave, 0.2 seconds after the one before, one laser per corner; the top-left
                // one reuses rot1.
                if (time_smallLaser2 > 2.2F && SL3 < 1)
                {
                    Instantiate(SmallLaser, pos1, Quaternion.Euler(rot1));
                    Instantiate(SmallLaser, pos2, Quaternion.Euler(rot14));
                    Instantiate(SmallLaser, pos3, Quaternion.Euler(rot15));
                    Instantiate(SmallLaser, pos4, Quaternion.Euler(rot16));
                    SL3++;
                }
                // Same 7.5-second end as pattern 1; the shared SL guards, the flag and the draw
                // counter are all cleared for the next cycle.
                if (time_smallLaser2 >= 7.5F)
                {
                    time_smallLaser = 0F;
                    time_smallLaser2 = 0F;
                    SL0 = 0;
                    SL1 = 0;
                    SL2 = 0;
                    SL3 = 0;
                    SL4 = 0;
                    SL5 = 0;
                    SL6 = 0;
                    SL7 = 0;
                    SL8 = 0;
                    SL9 = 0;
                    isSmallLaserTrapExist = false;
                SmallLaserRandomLimited = 0;
                }
            }
        }
    }

        /// <summary>
        /// Called from the mode-1 death check only after a new best; it writes HighScore under the
        /// "HighScore" key that Start reads back.
        /// </summary>
        void SaveScore()
    {
        PlayerPrefs.SetFloat("HighScore", HighScore);
    }


    /// <summary>
    /// Mode-2 counterpart, writing HighScore2 under "HighScore2" so each mode keeps its own record.
    /// </summary>
    void SaveScore2()
    {
        PlayerPrefs.SetFloat("HighScore2", HighScore2);
    }
         
}
