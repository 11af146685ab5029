using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh process's state in the example's "Menu" and plays on from there
/// with the example's commands.</summary>
public abstract class Play
{
    protected Play()
    {
        Runtime.Reset();
        MenuControl.isGameMusicOn = true;
        MenuControl.isGameSoundOn = true;
        MenuControl.GameModeType = 0;
        LanguageConntrol.languageNum = 0;
        GamePause.isGamePause = false;
        GamePause.RestartClickCount = 0;
        GameFunction.FinishedVideoAds = false;
        UnityAdsControl.continue_time = 0;
        CycleLaserControl.isCycleLaserEnd = false;
        Player.isPlayerMoving = false;
        ScreenShake.isshakeCamera = false;
        Scenes.Register();
        Runtime.Seed(1);
        Runtime.Load("Menu");
    }

    protected static string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        foreach (string line in lines) Commands.Run(line, output);
        return output.ToString();
    }

    /// <summary>Full or missile mode, moving for a second.</summary>
    protected static void Begin(string mode = "FullMode")
    {
        Run("click " + mode, "axis Horizontal 1", "wait 1", "axis Horizontal 0");
    }

    /// <summary>A copy of the scene's prefab of that name, as the game makes one; else the scene's
    /// object.</summary>
    protected static GameObject Spawn(string name)
    {
        GameFunction game = Find<GameFunction>();
        DropDownBombControl drop = game.MissileType4.GetComponent<DropDownBombControl>();
        SpikeControl spike = Find<SpikeControl>();
        GameObject prefab = new[] { game.BigLaser, game.CycleLaser, game.ThunderTrap, game.MissileType1, game.MissileType4,
            game.LaserType1, drop.MiniBombTrap, drop.MiniBombTrap2, drop.MiniBombTrap3, drop.MiniBombTrap4, spike.explore, spike.dead }
            .FirstOrDefault(p => p.name == name);
        return prefab == null ? Named(name) : Object.Instantiate(prefab, Vector3.zero, Quaternion.Euler(Vector3.zero));
    }

    protected static T Find<T>()
    {
        return Runtime.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    protected static GameObject Named(string name)
    {
        return Runtime.Objects.FirstOrDefault(o => o.name == name);
    }

    protected static int Count(string name)
    {
        return Runtime.Objects.Count(o => o.name == name && o.activeInHierarchy);
    }

    protected static string Text(string name)
    {
        return Named(name).GetComponent<UnityEngine.UI.Text>().text;
    }
}
