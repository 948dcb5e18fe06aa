// Plays the host's part for one level, as its scene would: makes the objects, attaches the game's
// scripts, sets their fields, then steps frames and prints what the scripts changed.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Every GameObject starts out active, so with the default argument SetActive returns early.
    /// With active set to false, the object is switched off before any component is added, and
    /// AddComponent then wakes nothing until the object is activated.
    /// </summary>
    static GameObject Make(string name, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Each frame asks for 1/30 s, and Engine.Step multiplies that by Time.timeScale, so at scale 1
    /// thirty frames move the clock about one second.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(1 / 30f);
    }

    /// <summary>
    /// Prints the names of only those given objects that are active in the hierarchy, in the order
    /// they were passed.
    /// </summary>
    static void Show(string step, params GameObject[] shown)
    {
        Console.WriteLine(step + "\n  active: " + string.Join(", ", shown.Where(o => o.activeInHierarchy).Select(o => o.name)));
    }

    static void Main()
    {
        // No object exists yet, so this only sets the level's name. Called after the objects below
        // were made, it would destroy them all.
        Application.LoadLevel("Level1");
        // These are saved before any script is attached, so any Awake or Start that reads these
        // settings already sees them.
        PlayerPrefs.SetString("MusicOn", "True");
        PlayerPrefs.SetInt("gamesoundstatus", 1);
        LevelsSelection.levelNumber = 2;

        GameObject player = Make("FPS Player");
        player.AddComponent<Collider>();
        GameObject canvas = Make("Canvas");
        GameObject gameController = Make("GameController");
        gameController.AddComponent<GameControlsScript>();
        // The object is built inactive, its component is disabled, and then the object is
        // activated. Activation sends Awake but not OnEnable, so health stays 100 until something
        // enables the component. Enabling it before activation would take 10 off at once.
        GameObject healthObject = Make("HealthHandler", false);
        HealthHandler health = healthObject.AddComponent<HealthHandler>();
        health.enabled = false;
        healthObject.SetActive(true);

        GameObject binocularCanvas = Make("BinocularCanvas");
        // These start inactive and stay out of every Show until something turns them on.
        GameObject animBGSound = Make("AnimBGSound", false);
        GameObject typingSound = Make("TypingSound", false);
        GameObject envSounds = Make("EnvSounds", false);
        GameObject impFunctions = Make("ImpFunctions", false);
        GameObject music = Make("BGgamePlayMusic", false);
        GameObject timeMusic = Make("DescriptionTimeMusic", false);
        GameObject typingMusic = Make("DescriptionTypingMusic", false);
        GameObject voiceOver = Make("VoiceOver");
        voiceOver.AddComponent<AudioSource>();
        GameObject radio = Make("Radio", false);
        radio.AddComponent<AudioSource>().clip = new AudioClip { length = 3 };

        GameObject skyTarget = Make("SkyCameraTarget");
        skyTarget.transform.position = new Vector3(0, 40, -20);
        GameObject skyCamera = Make("SkyCamera");
        skyCamera.AddComponent<ActionCameraNew>().target = skyTarget.transform;

        // Inactive, so the intro script gets no Awake, OnEnable or Start until the camera is
        // activated further down.
        GameObject binocularCamera = Make("BinocularCamera", false);
        binocularCamera.AddComponent<Camera>();
        BinocularCameraScript intro = binocularCamera.AddComponent<BinocularCameraScript>();
        intro.player = player;
        intro.canvas = canvas;
        intro.BinocularCanvas = binocularCanvas;
        intro.EnvSoundsGO1 = envSounds;
        intro.AnimBGSound = animBGSound;
        intro.typingSoundGO = typingSound;
        intro.GOimpFunctions = impFunctions;
        intro.GOplayer = player;
        intro.GOgameController = gameController;
        intro.GOMaincanvas = canvas;

        GameObject skipButton = Make("SkipButton");
        BinocAnimSkipBtn skip = skipButton.AddComponent<BinocAnimSkipBtn>();
        skip.player = player;
        skip.canvas = canvas;
        skip.BinocularCanvas = binocularCanvas;
        skip.AnimBGSound = animBGSound;
        skip.typingSoundGO = typingSound;
        skip.GOimpFunctions = impFunctions;
        skip.GOplayer = player;
        skip.GOgameController = gameController;
        skip.GOMaincanvas = canvas;
        skip.envSoundGO1 = envSounds;
        skip.voiceOvers = new[] { voiceOver };
        skip.skyCamera = skyCamera;
        skip.BGgamePlayMusic = music;
        skip.radioSoundsGO = new[] { radio };
        skip.descriptionTimeMusic = timeMusic;
        skip.descriptionTypingMusic = typingMusic;

        // Eight active groups named AnimalsLevel1 to AnimalsLevel8; a group's array index is its
        // level minus one.
        GameObject[] animals = Enumerable.Range(1, 8).Select(level => Make("AnimalsLevel" + level)).ToArray();
        AnimalsActivation animalsActivation = Make("Animals").AddComponent<AnimalsActivation>();
        animalsActivation.AnimalsLevel1 = animals[0];
        animalsActivation.AnimalsLevel2 = animals[1];
        animalsActivation.AnimalsLevel3 = animals[2];
        animalsActivation.AnimalsLevel4 = animals[3];
        animalsActivation.AnimalsLevel5 = animals[4];
        animalsActivation.AnimalsLevel6 = animals[5];
        animalsActivation.AnimalsLevel7 = animals[6];
        animalsActivation.AnimalsLevel8 = animals[7];

        GameObject[] watched = { player, canvas, gameController, binocularCanvas, animBGSound, typingSound, envSounds, impFunctions, music, timeMusic, typingMusic, voiceOver, radio, skyCamera };

        // The first frame runs Start, then Update, on each behaviour that is already awake.
        Frames(1);
        Show("The level starts (music on):", watched.Concat(animals).ToArray());

        // Activation sends Awake and OnEnable at once; the intro script's Start waits for the next
        // frame.
        binocularCamera.SetActive(true);
        Frames(1);
        Show("The binocular intro camera is enabled:", watched);

        // Called directly, as a click on the skip button would.
        skip.SkipAnimation();
        Frames(1);
        Show("Skip is clicked:", watched);
        Vector3 parked = skyCamera.transform.position;
        Console.WriteLine("  sky camera parked at (" + parked.x + ", " + parked.y + ", " + parked.z + ")");
        // 121 frames of 1/30 s come to about 4.03 s at time scale 1. That is one frame past four
        // seconds, so work due four seconds after the skip has run even if the float clock sums a
        // little short.
        Frames(4 * 30 + 1);
        Show("Four seconds later:", radio);

        animalsActivation.activateAnimals();
        Show("The level's animals are shown (level " + LevelsSelection.levelNumber + "):", animals);

        // Placed 20 units behind the player on z. The player sits at the origin with a Collider of
        // the default 0.5 radius.
        GameObject bullet = Make("EnemyBullet");
        bullet.transform.position = new Vector3(0, 0, -20);
        bullet.AddComponent<BulletDamage>();
        Console.WriteLine("An enemy bullet is fired at the player, whose health is " + health.health + ".");
        Frames(1);
        // The Object-to-bool conversion turns false once the destroy queued during the frame has
        // run at its end.
        Console.WriteLine("  health now " + health.health + "; the bullet is " + (bullet ? "still there" : "gone") + ".");
    }

}
