// The engine's part that Unity's scene files would hold: each scene that src/ loads, built in code
// as the scene holds it, and registered with the Unity stand-in under its name. Art and sound are
// blank placeholders; each sprite is named after the field that holds it.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Maps each scene name that src/ passes to Application.LoadLevel, and Menu that Program loads
    /// first, to the method that builds it; the names must match exactly.
    /// </summary>
    public static void Register()
    {
        Runtime.Register("Menu", Menu);
        Runtime.Register("MainScene", MainScene);
        Runtime.Register("About", About);
        Runtime.Register("BestHighScore", BestHighScore);
    }

    static void Menu()
    {
        // MenuControl and LanguageConntrol share one live object, so "click FullMode" or "click
        // ChangeLanguage" reaches them through Commands.Click.
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<MenuControl>();
        menu.AddComponent<LanguageConntrol>();

        GameObject soundButton = new GameObject("SoundButton");
        soundButton.AddComponent<Image>();
        soundButton.AddComponent<Button>();
        SoundControl sound = soundButton.AddComponent<SoundControl>();
        // Each sprite carries its field's name so that the images line of Commands.Show tells
        // which one an Image shows.
        sound.SoundOn = new Sprite { name = "SoundOn" };
        sound.SoundOff = new Sprite { name = "SoundOff" };

        // Five Image slots, and two sets of five sprites for English and Simplified Chinese, the
        // two languages that LanguageConntrol's languageNum stands for.
        ContainerControl tutorial = new GameObject("Tutorial").AddComponent<ContainerControl>();
        tutorial.tutorial1 = new GameObject("Tutorial1").AddComponent<Image>();
        tutorial.tutorial2 = new GameObject("Tutorial2").AddComponent<Image>();
        tutorial.tutorial3 = new GameObject("Tutorial3").AddComponent<Image>();
        tutorial.tutorial4 = new GameObject("Tutorial4").AddComponent<Image>();
        tutorial.tutorial5 = new GameObject("Tutorial5").AddComponent<Image>();
        tutorial.EnglishTutorial1 = new Sprite { name = "EnglishTutorial1" };
        tutorial.EnglishTutorial2 = new Sprite { name = "EnglishTutorial2" };
        tutorial.EnglishTutorial3 = new Sprite { name = "EnglishTutorial3" };
        tutorial.EnglishTutorial4 = new Sprite { name = "EnglishTutorial4" };
        tutorial.EnglishTutorial5 = new Sprite { name = "EnglishTutorial5" };
        tutorial.SimpleChineseTutorial1 = new Sprite { name = "SimpleChineseTutorial1" };
        tutorial.SimpleChineseTutorial2 = new Sprite { name = "SimpleChineseTutorial2" };
        tutorial.SimpleChineseTutorial3 = new Sprite { name = "SimpleChineseTutorial3" };
        tutorial.SimpleChineseTutorial4 = new Sprite { name = "SimpleChineseTutorial4" };
        tutorial.SimpleChineseTutorial5 = new Sprite { name = "SimpleChineseTutorial5" };
    }

    static void MainScene()
    {
        // The effect prefabs come first, because every hazard built below gets them as its
        // explore, dead and RIP fields.
        GameObject explosion = Runtime.Prefab("Explosion");
        explosion.AddComponent<ExploreSoundControl>().impact = new AudioClip();
        explosion.AddComponent<AnimationEnd>();
        GameObject dead = Runtime.Prefab("DeadEffect");
        dead.AddComponent<BloodSoundControl>().impact = new AudioClip();
        dead.AddComponent<AnimationEnd>();
        GameObject rip = Runtime.Prefab("RIP");

        // The suffix is appended to those field names, so the thunder trap's script must have
        // explore2, dead2 and RIP2; the other two lasers use the plain names.
        GameObject bigLaser = Laser<BigLaserControl>("BigLaser", "", explosion, dead, rip);
        GameObject cycleLaser = Laser<CycleLaserControl>("CycleLaser", "", explosion, dead, rip);
        GameObject thunderTrap = Laser<ThunderTrapControl>("ThunderTrap", "2", explosion, dead, rip);

        // The dropping bomb gets one plain collider rather than Laser's three, and holds four mini
        // bomb prefabs, each built with its own script type.
        GameObject dropBomb = Runtime.Prefab("MissileType4", "MissileTrap");
        dropBomb.AddComponent<Collider2D>();
        DropDownBombControl drop = Hazard<DropDownBombControl>(dropBomb, "", explosion, dead, rip);
        drop.MiniBombTrap = MiniBomb<BombTrapControl>("MiniBomb1", explosion, dead, rip);
        drop.MiniBombTrap2 = MiniBomb<BombTrapControl2>("MiniBomb2", explosion, dead, rip);
        drop.MiniBombTrap3 = MiniBomb<BombTrapControl3>("MiniBomb3", explosion, dead, rip);
        drop.MiniBombTrap4 = MiniBomb<BombTrapControl4>("MiniBomb4", explosion, dead, rip);

        // The object must be named Background and carry a SpriteRenderer, since Commands.Show
        // finds it by that name and prints that renderer's colour.
        GameObject background = new GameObject("Background");
        background.AddComponent<SpriteRenderer>();
        GameFunction game = background.AddComponent<GameFunction>();
        background.AddComponent<BackgroundAnimationControl>();
        game.SurviceTime = Label("SurviveTime", null);
        game.bestscore = Label("BestScore", null);
        game.MissileType1 = Bare("MissileType1", "MissileTrap");
        game.MissileType2 = Bare("MissileType2", "MissileTrap");
        game.MissileType3 = Bare("MissileType3", "MissileTrap");
        // The same object as the dropping bomb built above, not a bare prefab.
        game.MissileType4 = dropBomb;
        game.LaserType1 = Bare("LaserType1", "LaserTrap");
        game.LaserType2 = Bare("LaserType2", "LaserTrap");
        game.BigLaser = bigLaser;
        game.SmallLaser = Bare("SmallLaser", "LaserTrap");
        game.CycleLaser = cycleLaser;
        game.MovingLaserTrap = Bare("MovingLaser", "LaserTrap");
        game.ThunderTrap = thunderTrap;
        game.BackGroundMusic = new AudioClip();
        game.NewHighScorePNG = new GameObject("NewHighScore");
        // Starts inactive, so Commands leaves it out until something activates it.
        game.NewHighScorePNG.SetActive(false);
        game.UpBackground = new GameObject("UpBackground");
        game.UpBackground.AddComponent<SpriteRenderer>();
        game.DownBackground = new GameObject("DownBackground");
        game.DownBackground.AddComponent<SpriteRenderer>();

        // Tagged Target, as Player's summary gives; with the Ground below tagged GROUND, "hit
        // Player GROUND" touches the two, and each has the collider that Hit needs.
        GameObject player = new GameObject("Player") { tag = "Target" };
        player.transform.position = new Vector3(0, -2.6f, 0);
        player.AddComponent<Collider2D>();
        player.AddComponent<Player>();
        player.AddComponent<TransformState>();
        GameObject ground = new GameObject("Ground") { tag = "GROUND" };
        ground.transform.position = new Vector3(0, -3.2f, 0);
        ground.AddComponent<Collider2D>();

        GameEnd end = new GameObject("GameEnd").AddComponent<GameEnd>();
        end.UIEnd = new GameObject("EndUI");
        end.UIControl = new GameObject("ControlUI");
        // GameEnd and GameFunction get the same Text, so both write one best-score label.
        end.bestscore = game.bestscore;
        // Parented under EndUI so that it is shown and hidden together with that panel.
        end.GameOverText = Label("GameOverText", end.UIEnd);
        Label("PauseButton", end.UIControl).text = "PAUSE";
        GamePause pause = new GameObject("GamePause").AddComponent<GamePause>();
        pause.PausePanel = new GameObject("PausePanel");
        // Inactive at start; GamePause.Pause activates it and Resume hides it again.
        pause.PausePanel.SetActive(false);
        Label("PausedText", pause.PausePanel).text = "PAUSED";

        UnityAdsControl ads = new GameObject("UnityAdsControl").AddComponent<UnityAdsControl>();
        ads.ContinueButton = new GameObject("ContinueButton");
        ads.ContinueButton.transform.parent = end.UIEnd.transform;
        ads.ContinueButtonText = Label("ContinueButtonText", ads.ContinueButton);
        // One object shared by the ads script and GameFunction, parented under EndUI like the
        // continue button.
        ads.WarningMessage = game.WarningMessage = new GameObject("WarningMessage");
        ads.WarningMessage.transform.parent = end.UIEnd.transform;
        ads.WarningMessageText = Label("WarningMessageText", ads.WarningMessage);
        // A fixed game id that AdManager.Start hands to Advertisement.Initialize, whose stub
        // ignores it.
        new GameObject("AdManager").AddComponent<AdManager>().gameId = "1234567";

        // Tagged MainCamera so Camera.main finds it for the camera line of Commands.Show;
        // ScreenShake gets this object's own Camera.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<CameraScreenResolution>();
        camera.AddComponent<ScreenShake>().cam = camera.AddComponent<Camera>();

        GameObject spike = new GameObject("Spike");
        spike.transform.position = new Vector3(-7, -2.8f, 0);
        spike.AddComponent<Collider2D>();
        SpikeControl spikes = spike.AddComponent<SpikeControl>();
        // The spike gets the same death and explosion prefabs as the hazards.
        spikes.dead = dead;
        spikes.explore = explosion;
        GameObject saw = new GameObject("ChainAndSaw");
        saw.transform.position = new Vector3(0, 2, 0);
        saw.AddComponent<ChainAndSawControl>();
        GameObject cannonBall = new GameObject("CannonBall");
        cannonBall.transform.position = new Vector3(6, 0, 0);
        cannonBall.AddComponent<CannonBallControl>();
        GameObject destroyZone = new GameObject("DestroyMovingPlatform");
        destroyZone.transform.position = new Vector3(-12, 0, 0);
        destroyZone.AddComponent<Collider2D>();
        destroyZone.AddComponent<DestroyMovingPlatformControl>();
        // Tagged MovingPlatform and given a collider, so Hit can pair it by tag with
        // DestroyMovingPlatform.
        new GameObject("MovingPlatform") { tag = "MovingPlatform" }.AddComponent<Collider2D>();
    }

    static void About()
    {
        AboutControl about = new GameObject("About").AddComponent<AboutControl>();
        about.MenuBackGroundMusic = new AudioClip();
        about.AboutText = Label("AboutText", null);
        about.VersionText = Label("VersionText", null);
        about.DeveloperText = Label("DeveloperText", null);
        about.MusicText = Label("MusicText", null);
    }

    static void BestHighScore()
    {
        BestHighScoreControl best = new GameObject("BestHighScore").AddComponent<BestHighScoreControl>();
        best.title = Label("Title", null);
        best.FullModeBestScoreText = Label("FullModeBestScoreText", null);
        // Both scores start as "-" until something writes them.
        best.FullModeBestScoreText.text = "-";
        best.MissileModeBestScoreText = Label("MissileModeBestScoreText", null);
        best.MissileModeBestScoreText.text = "-";
    }

    /// <summary>
    /// Makes an object holding only a Text, under parent when one is given, and returns the Text so
    /// callers can set it or hand it to a script.
    /// </summary>
    static Text Label(string name, GameObject parent)
    {
        GameObject label = new GameObject(name);
        if (parent != null) label.transform.parent = parent.transform;
        return label.AddComponent<Text>();
    }

    /// <summary>A prefab that src/ has no script for: its tag and a trigger area.</summary>
    static GameObject Bare(string name, string tag)
    {
        GameObject prefab = Runtime.Prefab(name, tag);
        // The collider is what Hit looks for; without it a hit against this hazard would print "no
        // contact".
        prefab.AddComponent<Collider2D>();
        return prefab;
    }

    /// <summary>A laser prefab with a collider for each of three animation frames, the first on.</summary>
    static GameObject Laser<T>(string name, string suffix, GameObject explosion, GameObject dead, GameObject rip) where T : Component, new()
    {
        GameObject prefab = Runtime.Prefab(name, "LaserTrap");
        for (int frame = 0; frame < 3; frame++)
            prefab.AddComponent<PolygonCollider2D>().enabled = frame == 0;
        T laser = Hazard<T>(prefab, suffix, explosion, dead, rip);
        // T must declare fields named colliders and impact, public or private, or SetField fails.
        SetField(laser, "colliders", prefab.GetComponents<PolygonCollider2D>());
        SetField(laser, "impact", new AudioClip());
        return prefab;
    }

    static GameObject MiniBomb<T>(string name, GameObject explosion, GameObject dead, GameObject rip) where T : Component, new()
    {
        GameObject prefab = Runtime.Prefab(name, "MissileTrap");
        prefab.AddComponent<Collider2D>();
        // Unlike the other hazards, mini bombs also get a Rigidbody2D.
        prefab.AddComponent<Rigidbody2D>();
        Hazard<T>(prefab, "", explosion, dead, rip);
        return prefab;
    }

    /// <summary>A hazard's script, with the effects that it leaves (the bombs' ground blast too).</summary>
    static T Hazard<T>(GameObject prefab, string suffix, GameObject explosion, GameObject dead, GameObject rip) where T : Component, new()
    {
        T hazard = prefab.AddComponent<T>();
        SetField(hazard, "explore" + suffix, explosion);
        SetField(hazard, "dead" + suffix, dead);
        SetField(hazard, "RIP" + suffix, rip);
        // GroundExplore is set only when the script has a public field of that name, since
        // GetField with no flags finds public members only; it gets the same explosion prefab.
        if (hazard.GetType().GetField("GroundExplore") != null) SetField(hazard, "GroundExplore", explosion);
        return hazard;
    }

    /// <summary>As the scene file sets a serialized field, private ones too.</summary>
    static void SetField(object component, string name, object value)
    {
        // A missing field makes GetField return null and the call throw NullReferenceException,
        // and a value of the wrong type throws ArgumentException, so names and types here must
        // match the scripts exactly.
        component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }
}
