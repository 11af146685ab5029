/*
 * Plays whole jobs through the example's scenes with the command lines of the Play base class,
 * starting in the Menu scene with the state Play's constructor restores. Most tests reach a
 * running game through Begin or a "click" of a mode, place hazards with Spawn, fire collisions
 * with "hit" and animation events with "send", then read the outcome through Named, Count, Text,
 * Find and the scripts' static fields. Named and Count go through Runtime.Objects, which leaves
 * out destroyed objects, so a removed object reads as gone as soon as it is destroyed, before its
 * frame ends.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test a job of ../shared/jobs.md, played through the example's scenes.</summary>
public class JobTests : Play
{
    /// <summary>
    /// Walks the menu: Sound, Music and ChangeLanguage flip static flags and swap sprites, a second
    /// click of Sound and ChangeLanguage turns them back, and each screen button loads its scene.
    /// </summary>
    [Fact]
    public void Menu_StartsEachMode_SwitchesSettingsAndLanguage_AndOpensItsScreens()
    {
        SoundControl sound = Find<SoundControl>();
        ContainerControl tutorial = Find<ContainerControl>();
        Run("click Sound", "click Music", "click ChangeLanguage");
        Assert.False(MenuControl.isGameSoundOn);
        Assert.False(MenuControl.isGameMusicOn);
        Assert.Same(sound.SoundOff, sound.SoundButton.image.overrideSprite);
        Assert.Same(tutorial.SimpleChineseTutorial1, tutorial.tutorial1.overrideSprite);
        Run("click Sound", "click ChangeLanguage");
        Assert.Same(sound.SoundOn, sound.SoundButton.image.overrideSprite);
        Assert.Same(tutorial.EnglishTutorial5, tutorial.tutorial5.overrideSprite);
        Run("click About");
        Assert.Equal("About", Runtime.Scene);
        Run("click Back", "click BestHighScore");
        Assert.Equal("BestHighScore", Runtime.Scene);
        // Set before a mode starts so the next assertion shows that entering MissileMode clears
        // it.
        GameFunction.FinishedVideoAds = true;
        Run("click Back", "click MissileMode");
        // MissileMode is mode 2 and FullMode mode 1; GameModeType starts at 0 from Play's
        // constructor.
        Assert.Equal(("MainScene", 2, false), (Runtime.Scene, MenuControl.GameModeType, GameFunction.FinishedVideoAds));
        Run("click Menu", "click FullMode");
        Assert.Equal(("MainScene", 1), (Runtime.Scene, MenuControl.GameModeType));
    }

    /// <summary>
    /// The survive timer stays at 0.0 until the player first moves, so 0.5 s of movement plus 14 s
    /// of waiting read as 14.x.
    /// </summary>
    [Fact]
    public void FullRun_TimesFromTheFirstMove_AndSpawnsEachHazardOnItsTimer()
    {
        Run("click FullMode", "wait 1");
        // One second in with no input, nothing has been timed yet.
        Assert.Equal("0.0", Text("SurviveTime"));
        Run("axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 14");
        Assert.Matches(@"^14\.\d\d?$", Text("SurviveTime"));
        // The player stopped after 0.5 s, so this x is where every MissileType4 and ThunderTrap is
        // expected to appear.
        float x = Named("Player").transform.position.x;
        Assert.Equal(5, new[] { "MissileType1", "MissileType2", "MissileType3", "MissileType4" }.Sum(Count));
        Assert.All(Runtime.Objects.Where(o => o.name == "MissileType4" || o.name == "ThunderTrap"), o => Assert.Equal(x, o.transform.position.x));
        Assert.Equal(6, Count("ThunderTrap"));
        Assert.Equal(8, Count("LaserType1") + Count("LaserType2"));
        Assert.True(Count("SmallLaser") > 0);
        Assert.True(Count("BigLaser") + Count("CycleLaser") + Count("MovingLaser") > 0);
    }

    /// <summary>
    /// Missile mode drops only missiles and bombs: after 6.1 s there are no lasers or thunder
    /// traps.
    /// </summary>
    [Fact]
    public void MissileRun_DropsMissilesAndBombs_WithTheSameTimerAndColours()
    {
        Run("click MissileMode", "axis Horizontal 1", "wait 6.1", "axis Horizontal 0");
        Assert.Equal(2, Count("MissileType1") + Count("MissileType2") + Count("MissileType3"));
        Assert.Equal(3, Count("MissileType4"));
        Assert.Equal(0, Count("LaserType1") + Count("LaserType2") + Count("ThunderTrap"));
        Assert.Matches(@"^6\.\d\d?$", Text("SurviveTime"));
        // 6.1 s falls in the second five-second background band, whose green is 94 (see the bands
        // table in RuleTests).
        Assert.Equal(94, Named("Background").GetComponent<SpriteRenderer>().color.g);
    }

    /// <summary>
    /// A missile-mode death stores the time under HighScore2 only, and the best shows on the end
    /// screen, after a restart and on the best-time screen.
    /// </summary>
    [Fact]
    public void Death_SavesTheModesBest_ShownAtStartAndOnTheBestTimeScreen()
    {
        Begin("MissileMode");
        string time = Text("SurviveTime");
        Run("hit Spike Target");
        // The saved float printed with float.ToString is expected to equal the on-screen time
        // exactly.
        Assert.Equal(time, PlayerPrefs.GetFloat("HighScore2").ToString());
        Assert.False(PlayerPrefs.HasKey("HighScore"));
        Assert.Equal("New Best High Score: " + time + " seconds", Text("BestScore"));
        Assert.True(Named("NewHighScore").activeInHierarchy);
        // After a restart the same best is shown without "New" and the NewHighScore badge is
        // hidden.
        Run("click Restart");
        Assert.Equal("Best High Score: " + time + " seconds", Text("BestScore"));
        Assert.False(Named("NewHighScore").activeInHierarchy);
        Run("click Menu", "click BestHighScore");
        Assert.Equal("Missile Mode Best High Score: " + time + " seconds", Text("MissileModeBestScoreText"));
        // "-" stands for a mode with no stored best.
        Assert.Equal("-", Text("FullModeBestScoreText"));
        // Pause acts as back on the best-time screen.
        Run("press Pause");
        Assert.Equal("Menu", Runtime.Scene);
    }

    [Fact]
    public void Player_MovesWithTheAxis_AndItsFirstMoveStartsTheRun()
    {
        Run("click FullMode", "wait 0.5");
        Assert.False(GameFunction.isGameStarted);
        Run("axis Horizontal -1", "wait 1");
        // Holding -1 for one second leaves the player near x = -5 (one decimal), about 5 units a
        // second.
        Assert.Equal(-5, Named("Player").transform.position.x, 1);
        Assert.True(Player.isPlayerMoving);
        Assert.True(GameFunction.isGameStarted);
        // Releasing the axis clears isPlayerMoving within a 0.1 s frame.
        Run("axis Horizontal 0", "wait 0.1");
        Assert.False(Player.isPlayerMoving);
    }

    /// <summary>
    /// rips is the expected number of RIP objects after the player dies: 0 for Spike, 1 for every
    /// other hazard.
    /// </summary>
    [Theory]
    [InlineData("BigLaser", 1)]
    [InlineData("CycleLaser", 1)]
    [InlineData("ThunderTrap", 1)]
    [InlineData("Spike", 0)]
    [InlineData("MiniBomb1", 1)]
    [InlineData("MiniBomb2", 1)]
    [InlineData("MiniBomb3", 1)]
    [InlineData("MiniBomb4", 1)]
    [InlineData("MissileType4", 1)]
    public void Hazard_KillsThePlayer_AndBlowsUpMissiles(string hazard, int rips)
    {
        Begin();
        Spawn("MissileType1");
        Spawn(hazard);
        // First the hazard meets a missile through the MissileTrap tag: the missile goes and an
        // explosion appears; then a fresh copy meets the player through Target.
        Run("hit " + hazard + " MissileTrap");
        Assert.Equal(0, Count("MissileType1"));
        Assert.True(Count("Explosion") > 0);
        Spawn(hazard);
        Run("hit " + hazard + " Target");
        Assert.Null(Named("Player"));
        Assert.Equal((1, rips), (Count("DeadEffect"), Count("RIP")));
        Assert.True(ScreenShake.isshakeCamera);
        Assert.True(Named("EndUI").activeInHierarchy);
        // DeadAnimationEnd, sent by name as an animation event would be, removes the dead effect.
        Run("send DeadEffect DeadAnimationEnd");
        Assert.Equal(0, Count("DeadEffect"));
    }

    /// <summary>
    /// Each laser holds three PolygonCollider2D; SetColliderForSprite with 2 leaves only the third
    /// enabled.
    /// </summary>
    [Theory]
    [InlineData("BigLaser")]
    [InlineData("CycleLaser")]
    [InlineData("ThunderTrap")]
    public void LaserColliders_FollowTheAnimation_AndItsEndRemovesTheLaser(string laser)
    {
        Begin();
        Spawn(laser);
        Run("send " + laser + " SetColliderForSprite 2");
        Assert.Equal(new[] { false, false, true }, Named(laser).GetComponents<PolygonCollider2D>().Select(c => c.enabled));
        // SetColliderForSprite2, a different message, is sent before the hit; the command output
        // then contains "no contact" and the player lives.
        Assert.Contains("no contact", Run("send " + laser + " SetColliderForSprite2", "hit " + laser + " Target"));
        Assert.NotNull(Named("Player"));
        Run("send " + laser + " AnimationEnd");
        Assert.Equal(0, Count(laser));
    }

    /// <summary>
    /// After a frame has run the lasers' Start, setting the static isCycleLaserEnd removes every
    /// CycleLaser within the next frame.
    /// </summary>
    [Fact]
    public void CycleLaserEnd_RemovesEveryCycleLaser()
    {
        Begin();
        Spawn("CycleLaser");
        Spawn("CycleLaser");
        Run("wait 0.1");
        CycleLaserControl.isCycleLaserEnd = true;
        Run("wait 0.1");
        Assert.Equal(0, Count("CycleLaser"));
    }

    /// <summary>
    /// A MissileType4 that hits GROUND, MissileTrap or LaserTrap is removed and leaves one of each
    /// mini bomb, whose static BombAngle fields then read 10, 190, 30 and 210.
    /// </summary>
    [Theory]
    [InlineData("GROUND", "Ground")]
    [InlineData("MissileTrap", "MissileType1")]
    [InlineData("LaserTrap", "LaserType1")]
    public void DropBomb_BurstsIntoFourMiniBombs(string tag, string other)
    {
        Begin();
        Spawn(other);
        Spawn("MissileType4");
        Run("hit MissileType4 " + tag);
        Assert.Equal(0, Count("MissileType4"));
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "MiniBomb1", "MiniBomb2", "MiniBomb3", "MiniBomb4" }.Select(Count));
        Assert.Equal(new[] { 10f, 190f, 30f, 210f }, new[] { BombTrapControl.BombAngle, BombTrapControl2.BombAngle, BombTrapControl3.BombAngle, BombTrapControl4.BombAngle });
    }

    [Fact]
    public void MiniBomb_FliesItsArc_AndExplodesOnTheGround()
    {
        Begin();
        // Set before Spawn so the copy flies from this angle.
        BombTrapControl.BombAngle = 90;
        Spawn("MiniBomb1");
        Run("wait 0.5");
        Vector3 at = Named("MiniBomb1").transform.position;
        // 25 steps of 0.02 s: 0.5 s of 7.07 a second along x and up, less the gravity's 0.004 x (1 + ... + 25).
        Assert.Equal(3.54, at.x, 1);
        Assert.Equal(3.54 - 1.3, at.y, 1);
        Assert.Equal(0, at.z, 1);
        Run("hit MiniBomb1 GROUND");
        Assert.Equal(0, Count("MiniBomb1"));
        Vector3 blast = Named("Explosion").transform.position;
        // The explosion takes the bomb's last x but a fixed y of -3.2.
        Assert.Equal((at.x, -3.2f), (blast.x, blast.y));
    }

    /// <summary>
    /// 400 frames of 1/60 s, about 6.7 s, let both traps reach each end; every recorded extreme
    /// must lie between 3 and 3.1, so each trap turns near ±3.
    /// </summary>
    [Fact]
    public void MovingTraps_TurnAtTheirLimits_AndTheZoneRemovesPlatforms()
    {
        Run("click FullMode");
        Transform ball = Named("CannonBall").transform, saw = Named("ChainAndSaw").transform;
        float high = 0, low = 0, right = 0, left = 0;
        for (int frame = 0; frame < 400; frame++)
        {
            // Stepped directly, not through "wait", so positions are sampled after every frame.
            Runtime.Step(1f / 60);
            (high, low) = (Further(high, ball.position.y, 1), Further(low, ball.position.y, -1));
            (right, left) = (Further(right, saw.position.x, 1), Further(left, saw.position.x, -1));
        }
        Assert.All(new[] { high, right, -low, -left }, limit => Assert.InRange(limit, 3f, 3.1f));
        // The DestroyMovingPlatform zone removes the platform on contact.
        Run("hit DestroyMovingPlatform MovingPlatform");
        Assert.Equal(0, Count("MovingPlatform"));
    }

    /// <summary>
    /// Keeps whichever of extreme and value lies further in the sign's direction: with sign -1,
    /// extreme -2 and value -3, 3 &gt; 2, so -3 is kept.
    /// </summary>
    static float Further(float extreme, float value, int sign)
    {
        return sign * value > sign * extreme ? value : extreme;
    }

    /// <summary>
    /// Death shows EndUI and hides ControlUI; RestartClickCount is cleared by a death only after
    /// more than five restarts.
    /// </summary>
    [Fact]
    public void GameOver_ShowsTheEndUI_AndMoreThanFiveRestartsShowTheVideoOnce()
    {
        Begin();
        Assert.False(Named("EndUI").activeInHierarchy);
        Run("click Restart", "click Restart", "click Restart", "click Restart", "click Restart", "hit Spike Target");
        Assert.True(Named("EndUI").activeInHierarchy);
        Assert.False(Named("ControlUI").activeInHierarchy);
        Assert.Equal("GAME OVER", Text("GameOverText"));
        // Five is not more than five, so this death leaves the count at 5.
        Assert.Equal(5, GamePause.RestartClickCount);
        // A sixth restart makes six, and the next death resets the count to 0.
        Run("click Restart", "hit Spike Target");
        Assert.Equal(0, GamePause.RestartClickCount);
    }

    [Fact]
    public void Pause_StopsTimeAndMusic_ResumeGoesOn_AndRestartAndMenuLeave()
    {
        Begin();
        AudioSource music = Named("Background").GetComponent<AudioSource>();
        string time = Text("SurviveTime");
        // timeScale 0 makes each Step's frame zero seconds, so a held axis and a one-second wait
        // leave the timer unchanged.
        Run("click Pause", "axis Horizontal 1", "wait 1");
        Assert.Equal((0f, true, time, false), (Time.timeScale, GamePause.isGamePause, Text("SurviveTime"), music.isPlaying));
        Assert.True(Named("PausePanel").activeInHierarchy);
        // Pressing Pause while paused resumes: time scale 1, music on, and the timer moves again.
        Run("press Pause", "wait 0.5");
        Assert.Equal((1f, false, true), (Time.timeScale, GamePause.isGamePause, music.isPlaying));
        Assert.NotEqual(time, Text("SurviveTime"));
        Run("press Pause", "click Resume");
        Assert.False(GamePause.isGamePause);
        Run("click Restart");
        // Restart resets the timer to 0.0 and counts one click.
        Assert.Equal(("0.0", 1), (Text("SurviveTime"), GamePause.RestartClickCount));
        Run("click Pause", "click Menu");
        // Leaving for the menu from pause puts timeScale back to 1.
        Assert.Equal(("Menu", 1f), (Runtime.Scene, Time.timeScale));
    }

    [Fact]
    public void FinishedAd_ReloadsTheRun_AndGoesOnFromTheTimeOfDeath()
    {
        Begin();
        Run("axis Horizontal 1", "wait 5", "axis Horizontal 0");
        string time = Text("SurviveTime");
        Run("hit Spike Target");
        Assert.True(Named("ContinueButton").activeInHierarchy);
        Run("click ShowAd");
        Assert.NotNull(Named("Player"));
        Assert.Equal(time, Text("SurviveTime"));
        // The continued run sits at about 6 s, in the second band with green 94, so the background
        // band is restored with the time.
        Assert.Equal(94, Named("Background").GetComponent<SpriteRenderer>().color.g);
        Run("axis Horizontal 1", "wait 1");
        // A further second of movement adds more than 0.9 s to the restored time, so the timer
        // goes on from it rather than from 0.
        Assert.True(float.Parse(Text("SurviveTime")) > float.Parse(time) + 0.9f);
    }

    [Fact]
    public void Banner_HidesWhileRunning_AndShowsOnceDead()
    {
        Begin();
        Assert.False(Advertisement.Banner.isShowing);
        Run("hit Spike Target");
        Assert.True(Advertisement.Banner.isShowing);
    }

    /// <summary>
    /// The About music follows isGameMusicOn while running, Link opens the music site's address,
    /// and both Pause and Back return to Menu.
    /// </summary>
    [Fact]
    public void About_PlaysMusicAsSet_LinksTheMusicSite_AndGoesBack()
    {
        Run("click About", "wait 0.1");
        AudioSource music = Named("About").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        MenuControl.isGameMusicOn = false;
        Run("wait 0.1");
        Assert.False(music.isPlaying);
        Run("click Link");
        Assert.Equal("http://soundimage.org/", Runtime.OpenedURL);
        Run("press Pause");
        Assert.Equal("Menu", Runtime.Scene);
        Run("click About", "click Back");
        Assert.Equal("Menu", Runtime.Scene);
    }

    [Fact]
    public void Screen_SizesTheCamera_ShakesOnDeath_AndTurnsTheBackground()
    {
        Begin();
        Camera camera = Find<Camera>();
        // 1600×900 (16:9) gives a size of 5; at 4:3 it is 6.67 = 5 × (16/9) ÷ (4/3), keeping the
        // same visible width of about 8.89.
        Assert.Equal(5, camera.orthographicSize, 3);
        (Screen.width, Screen.height) = (1024, 768);
        // Restart reloads the scene, so the camera is looked up again.
        Run("click Restart");
        camera = Find<Camera>();
        Assert.Equal(6.67, camera.orthographicSize, 2);
        BackgroundAnimationControl background = Find<BackgroundAnimationControl>();
        Run("axis Horizontal 1", "wait 1");
        float angle = background.LaserAngle;
        Run("wait 0.5");
        // From 1 s to 1.5 s of run time the angle grows by 15, 30 degrees a second; after 4 more
        // seconds, in the next five-second band, it falls by 15 over half a second.
        Assert.Equal(angle + 15, background.LaserAngle, 3);
        Run("wait 4");
        angle = background.LaserAngle;
        Run("wait 0.5");
        Assert.Equal(angle - 15, background.LaserAngle, 3);
        Run("hit Spike Target", "wait 0.5");
        // Half a second after death the camera rect is off its origin; after another half second
        // it is back to full and shaking is off.
        Assert.NotEqual((0f, 0f), (camera.rect.x, camera.rect.y));
        Run("wait 0.5");
        Assert.Equal(new Rect(0, 0, 1, 1), camera.rect);
        Assert.False(ScreenShake.isshakeCamera);
    }

    /// <summary>
    /// OriginalParent keeps the parent seen at Awake, none for the player, and ignores a parent set
    /// later.
    /// </summary>
    [Fact]
    public void TransformState_KeepsTheParentItWokeWith()
    {
        Run("click FullMode");
        GameObject player = Named("Player");
        player.transform.parent = Named("Ground").transform;
        Assert.Null(player.GetComponent<TransformState>().OriginalParent);
    }
}
