/*
 * Checks the intro sequence: idle clips before the first shot, the skip button, and the binocular
 * intro camera. Each test builds objects with Scene's Make and Fill, moves time forward with
 * Engine.Step, and then asserts on active flags, the playing clip name and static flags. Static
 * state such as FPSInputController.firstFire and AudioListener.pause carries across objects, and
 * Scene's constructor resets it before each test.
 */
using UnityEngine;
using Xunit;

public class IntroTests : Scene
{
    [Fact]
    public void BeforeFireIdleAnims_CyclesClipsUntilTheFirstShot()
    {
        GameObject soldier = Make("Soldier");
        Animation animation = soldier.AddComponent<Animation>();
        BeforeFireIdleAnims idle = soldier.AddComponent<BeforeFireIdleAnims>();
        idle.idleAnims = new[] { new AnimationClip { name = "Idle1" }, new AnimationClip { name = "Idle2" } };
        // Timers pair with clips by index: Idle1 runs for 2 s, then Idle2 for 3 s, then it wraps
        // back to Idle1, which is what the three steps below trace.
        idle.timers = new[] { 2, 3 };

        Engine.Step(0.1f);
        Assert.Equal("Idle1", animation.playing);
        Engine.Step(2);
        Assert.Equal("Idle2", animation.playing);
        Engine.Step(3);
        Assert.Equal("Idle1", animation.playing);

        // Setting the static first-shot flag ends the cycle. By 5.1 s later the component is gone
        // and Idle1, the clip playing at the time, stays on.
        FPSInputController.firstFire = true;
        Engine.Step(0.1f);
        Engine.Step(5);
        Assert.Null(soldier.GetComponent<BeforeFireIdleAnims>());
        Assert.Equal("Idle1", animation.playing);
    }

    [Fact]
    public void BinocAnimSkipBtn_SkipsTheIntroAndStartsTheRadio()
    {
        // The music pref is on, so the first step is expected to switch on the three music objects
        // that Fill created inactive.
        PlayerPrefs.SetString("MusicOn", "True");
        // Fill with false gives each unassigned GameObject field a new inactive object, so every
        // SetActive below sets a deliberate starting state.
        BinocAnimSkipBtn skip = Fill(Make("SkipButton").AddComponent<BinocAnimSkipBtn>(), false);
        GameObject voiceOver = Make("VoiceOver");
        voiceOver.AddComponent<AudioSource>();
        skip.voiceOvers = new[] { voiceOver };
        GameObject radio = Make("Radio", false);
        // The radio starts inactive with a 2 s clip. The steps at the end expect it on 4 s after
        // the skip and off again after 2 more seconds.
        radio.AddComponent<AudioSource>().clip = new AudioClip { length = 2 };
        skip.radioSoundsGO = new[] { radio };
        GameObject target = Make("SkyTarget");
        target.transform.position = new Vector3(5, 30, -10);
        target.transform.eulerAngles = new Vector3(20, 45, 0);
        // skyCamera is a Fill-made object. The skip is expected to move it to the target's height
        // of 30, match its rotation's y component, and disable this script.
        ActionCameraNew skyCameraScript = skip.skyCamera.AddComponent<ActionCameraNew>();
        skyCameraScript.target = target.transform;

        Engine.Step(0.1f);
        Assert.True(skip.BGgamePlayMusic.activeInHierarchy && skip.descriptionTimeMusic.activeInHierarchy && skip.descriptionTypingMusic.activeInHierarchy);

        // These intro-only objects are switched on first, so the asserts below show that the skip
        // turned them off rather than that they were never on.
        skip.BinocularCanvas.SetActive(true);
        skip.typingSoundGO.SetActive(true);
        skip.AnimBGSound.SetActive(true);
        skip.SkipAnimation();

        Assert.All(new[] { skip.canvas, skip.player, skip.GOplayer, skip.GOMaincanvas, skip.GOimpFunctions, skip.GOgameController, skip.envSoundGO1, skip.envSoundGO2, skip.firstTimeCheckerGO },
            on => Assert.True(on.activeInHierarchy));
        Assert.All(new[] { skip.BinocularCanvas, skip.typingSoundGO, skip.AnimBGSound, voiceOver, skip.descriptionTimeMusic, skip.descriptionTypingMusic },
            off => Assert.False(off.activeInHierarchy));
        Assert.False(voiceOver.GetComponent<AudioSource>().enabled);
        Assert.Equal(30, skip.skyCamera.transform.position.y);
        // Only the quaternion y component is compared, to 4 decimals.
        Assert.Equal(target.transform.rotation.y, skip.skyCamera.transform.rotation.y, 4);
        Assert.False(skyCameraScript.enabled);
        Assert.True(BinocAnimSkipBtn.skipClicked);

        Engine.Step(4);
        Assert.True(radio.activeInHierarchy);
        Engine.Step(2);
        Assert.False(radio.activeInHierarchy);
    }

    /// <summary>
    /// Builds an inactive camera whose GameObject fields are all new inactive objects, so the test
    /// decides when the first enable happens.
    /// </summary>
    BinocularCameraScript IntroCamera()
    {
        GameObject camera = Make("BinocularCamera", false);
        camera.AddComponent<Camera>();
        return Fill(camera.AddComponent<BinocularCameraScript>(), false);
    }

    [Fact]
    public void BinocularCameraScript_FirstEnableShowsTheIntro()
    {
        BinocularCameraScript intro = IntroCamera();
        intro.canvas.SetActive(true);
        intro.player.SetActive(true);
        FPSInputController.firstFire = true;
        // Both static flags start true, so the step after enabling can show that the intro clears
        // them.
        AudioListener.pause = true;

        // The first activation starts the intro: the background sound comes on and the canvas and
        // player are hidden.
        intro.gameObject.SetActive(true);
        Assert.True(intro.AnimBGSound.activeInHierarchy && intro.gameObject.activeInHierarchy);
        Assert.False(intro.canvas.activeInHierarchy || intro.player.activeInHierarchy);

        Engine.Step(0.1f);
        Assert.False(FPSInputController.firstFire || AudioListener.pause);
    }

    [Fact]
    public void BinocularCameraScript_SecondEnableSwitchesToGameplay()
    {
        BinocularCameraScript intro = IntroCamera();
        intro.gameObject.SetActive(true);
        intro.typingSoundGO.SetActive(true);
        intro.BinocularCanvas.SetActive(true);
        // Deactivating and reactivating gives a second enable, which switches to gameplay.
        // BinocularCanvas stays on until the following step.
        intro.gameObject.SetActive(false);
        intro.gameObject.SetActive(true);

        Assert.All(new[] { intro.canvas, intro.player, intro.EnvSoundsGO1, intro.EnvSoundsGO2, intro.GOplayer, intro.GOMaincanvas, intro.GOimpFunctions, intro.GOgameController, intro.firstTimeCheckerGO },
            on => Assert.True(on.activeInHierarchy));
        Assert.False(intro.AnimBGSound.activeInHierarchy || intro.typingSoundGO.activeInHierarchy);
        Assert.False(intro.GetComponent<Camera>().enabled);
        Assert.True(intro.BinocularCanvas.activeInHierarchy);
        Engine.Step(0.1f);
        Assert.False(intro.BinocularCanvas.activeInHierarchy);
    }

    [Fact]
    public void BinocularCameraScript_SkipDestroysTheCameraAFifthOfASecondLater()
    {
        BinocularCameraScript intro = IntroCamera();
        intro.gameObject.SetActive(true);
        // The canvas shows at once, but the camera object is destroyed only after about 0.2 s: it
        // still exists at 0.1 s and is gone by 0.25 s.
        intro.SkipAnimation();
        Assert.True(intro.canvas.activeInHierarchy);
        Engine.Step(0.1f);
        // Unity's bool conversion makes a destroyed object read as false.
        Assert.True(intro.gameObject);
        Engine.Step(0.15f);
        Assert.False(intro.gameObject);
    }
}
