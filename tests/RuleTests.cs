/*
 * Checks the rules the jobs rest on: when a best time is saved, the background's five-second
 * bands, wave timing, language texts, how sounds obey pause and the sound flag, what Restart
 * clears after a continue, and each ad result. The tests use the same Play helpers and often set
 * the scripts' public fields directly to reach a case without playing up to it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// stored is an offset from the run's time, null for no saved key: -1 means the stored best is
    /// beaten, 0 a tie; with a time of 1.0 and a stored 1.0, 1.0 stays and no "New" text shows.
    /// </summary>
    [Theory]
    [InlineData("FullMode", "HighScore", null, true)]
    [InlineData("FullMode", "HighScore", -1f, true)]
    [InlineData("FullMode", "HighScore", 0f, false)]
    [InlineData("MissileMode", "HighScore2", null, true)]
    [InlineData("MissileMode", "HighScore2", -1f, true)]
    [InlineData("MissileMode", "HighScore2", 0f, false)]
    public void BestTime_IsSavedWhenNoneIsStoredOrItIsBeaten_NotWhenTied(string mode, string key, float? stored, bool isNew)
    {
        Begin(mode);
        // Read before death: the value expected to be saved.
        float time = Find<GameFunction>().total_time2;
        if (stored != null) PlayerPrefs.SetFloat(key, time + stored.Value);
        Run("hit Spike Target");
        Assert.Equal(isNew ? time : time + stored.Value, PlayerPrefs.GetFloat(key));
        Assert.Equal(isNew, Named("NewHighScore").activeInHierarchy);
        Assert.Equal(isNew, Text("BestScore").StartsWith("New"));
    }

    /// <summary>
    /// Each of eight five-second bands gives its (r, g, b) and rotation direction to all three
    /// backgrounds.
    /// </summary>
    [Theory]
    [InlineData("FullMode")]
    [InlineData("MissileMode")]
    public void Background_TakesEachFiveSecondBandsColour_AndTheCycleStartsAgainAt40s(string mode)
    {
        Begin(mode);
        GameFunction game = Find<GameFunction>();
        (int, int, int, bool)[] bands = { (204, 73, 73, false), (194, 94, 94, true), (255, 82, 105, false), (51, 103, 161, true),
            (195, 195, 100, false), (76, 194, 194, true), (76, 194, 61, false), (109, 197, 108, true) };
        for (int band = 0; band < 8; band++)
        {
            // band * 5 + 1 puts the clock one second into a band, e.g. band 3 → 16 s, inside 15–20
            // s; after one 0.05 s frame the colours follow.
            game.time_BackgroundColor = band * 5 + 1;
            Run("wait 0.05");
            Assert.All(new[] { "Background", "UpBackground", "DownBackground" }.Select(n => Named(n).GetComponent<SpriteRenderer>().color),
                c => Assert.Equal(bands[band], (c.r, c.g, c.b, GameFunction.isRotationRight)));
        }
        // 39.99 plus a 0.05 s frame passes 40, so the clock wraps below 0.05 and band 0's green 73
        // returns.
        game.time_BackgroundColor = 39.99f;
        Run("wait 0.05");
        Assert.True(game.time_BackgroundColor < 0.05f);
        Assert.Equal(73, Named("Background").GetComponent<SpriteRenderer>().color.g);
    }

    [Fact]
    public void Waves_EndAndStartAgain()
    {
        Begin();
        // At about 18 s of play 8 lasers exist; 13 s later there are 16 and more small and big
        // lasers, so the wave has started again.
        Run("axis Horizontal 1", "wait 17");
        Assert.Equal(8, Count("LaserType1") + Count("LaserType2"));
        int small = Count("SmallLaser"), big = Count("BigLaser") + Count("CycleLaser") + Count("MovingLaser");
        Run("wait 13");
        Assert.Equal(16, Count("LaserType1") + Count("LaserType2"));
        Assert.True(Count("SmallLaser") > small);
        Assert.True(Count("BigLaser") + Count("CycleLaser") + Count("MovingLaser") > big);
    }

    [Theory]
    [InlineData(0, "GAME OVER", "WATCH VIDEO TO CONTINUE?", "New Best High Score: ", "About", "Best HighScores for each Mode", "Full Mode Best High Score: ")]
    [InlineData(1, "游戏结束", "观看视频继续游戏?", "新纪录: ", "关于", "各模式最高分", "全模式最高分: ")]
    public void Texts_FollowTheChosenLanguage(int language, string over, string next, string best, string about, string title, string full)
    {
        // One ChangeLanguage click in the menu before the run selects language 1 for every text
        // checked afterwards.
        if (language == 1) Run("click ChangeLanguage");
        Begin();
        Run("hit Spike Target");
        Assert.Equal((over, next), (Text("GameOverText"), Text("ContinueButtonText")));
        Assert.StartsWith(best, Text("BestScore"));
        Run("click Menu", "click About");
        Assert.Equal(about, Text("AboutText"));
        Run("click Back", "click BestHighScore");
        Assert.Equal(title, Text("Title"));
        Assert.StartsWith(full, Text("FullModeBestScoreText"));
    }

    /// <summary>
    /// A source pauses and resumes with the game; with sound off, pause and resume leave it
    /// stopped; a new copy plays again once sound is back, and a stopped clip is not restarted by
    /// later frames.
    /// </summary>
    [Theory]
    [InlineData("BigLaser")]
    [InlineData("CycleLaser")]
    [InlineData("ThunderTrap")]
    [InlineData("Explosion")]
    [InlineData("DeadEffect")]
    public void Pause_PausesASound_SoundOffStopsIt_AndResumeKeepsItOff_AndAnEndedClipStaysEnded(string source)
    {
        Begin();
        Spawn(source);
        Run("wait 0.1");
        AudioSource audio = Named(source).GetComponent<AudioSource>();
        Assert.True(audio.isPlaying);
        Run("click Pause");
        Assert.False(audio.isPlaying);
        Run("click Resume");
        Assert.True(audio.isPlaying);
        MenuControl.isGameSoundOn = false;
        Run("click Pause", "click Resume");
        Assert.False(audio.isPlaying);
        MenuControl.isGameSoundOn = true;
        GameObject next = Spawn(source);
        Run("wait 0.1");
        audio = next.GetComponent<AudioSource>();
        Assert.True(audio.isPlaying);
        audio.Stop(); // as the clip's end leaves it: not playing, not paused
        Run("wait 0.1");
        Assert.False(audio.isPlaying);
    }

    /// <summary>
    /// A death after a continue leaves continue_time nonzero; Restart must zero it along with the
    /// timer and the background clock.
    /// </summary>
    [Fact]
    public void ARunAfterAContinue_StartsFresh()
    {
        Begin();
        Run("hit Spike Target", "click ShowAd", "hit Spike Target");
        Assert.NotEqual(0, UnityAdsControl.continue_time);
        Run("click Restart");
        Assert.Equal(("0.0", 0f, 0f), (Text("SurviveTime"), UnityAdsControl.continue_time, Find<GameFunction>().time_BackgroundColor));
    }

    /// <summary>
    /// HandleAdResult is called directly after death: only Finished sets FinishedVideoAds and
    /// brings the player back, only Failed shows WarningMessage.
    /// </summary>
    [Theory]
    [InlineData(ShowResult.Finished, true, false)]
    [InlineData(ShowResult.Skipped, false, false)]
    [InlineData(ShowResult.Failed, false, true)]
    public void AdResult_ContinuesOnlyWhenFinished_AndWarnsWhenFailed(ShowResult result, bool continues, bool warns)
    {
        Begin();
        Run("hit Spike Target");
        Find<UnityAdsControl>().HandleAdResult(result);
        Run("wait 0.05");
        Assert.Equal((continues, continues, warns), (GameFunction.FinishedVideoAds, Named("Player") != null, Named("WarningMessage").activeInHierarchy));
    }
}
