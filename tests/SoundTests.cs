/*
 * Checks components that enable or disable AudioSources from PlayerPrefs, the loaded level and
 * game state. Sources start in the opposite state to the expected result, so each assert shows the
 * component acted. CheckedSource makes a new GameControlsScript each call and keeps it in
 * controls, so tests can flip its pause and mission flags.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Scene
{
    // Made inactive so that the fields are set before Awake and OnEnable run, as in a scene.
    static AudioSource Source(bool enabled, out GameObject holder)
    {
        holder = Make("Sound", false);
        AudioSource source = holder.AddComponent<AudioSource>();
        source.enabled = enabled;
        return source;
    }

    [Fact]
    public void AudioChecker_EnablesTheSourceWhenItsKindIsOn()
    {
        PlayerPrefs.SetString("SoundOn", "True");
        AudioSource source = Source(false, out GameObject holder);
        // With isSound set, the SoundOn pref decides. In the next test MusicOn being True leaves
        // the source off.
        holder.AddComponent<AudioChecker>().isSound = true;
        holder.SetActive(true);
        Assert.True(source.enabled);
    }

    [Fact]
    public void AudioChecker_LeavesTheSourceWhenItsKindIsNotOn()
    {
        PlayerPrefs.SetString("MusicOn", "True");
        PlayerPrefs.SetString("SoundOn", "False");
        AudioSource source = Source(false, out GameObject sound);
        sound.AddComponent<AudioChecker>().isSound = true;
        sound.SetActive(true);
        Assert.False(source.enabled);
    }

    [Fact]
    public void BGMusicLevel1n2_PlaysInTheMenusAndSwitchesOffElsewhere()
    {
        // Trace: the music survives loading Store, a second copy made in the menu is destroyed
        // while the first keeps playing, Level1 deactivates the music, and after that a new copy
        // in the menu stays active.
        Application.LoadLevel("MainMenu 1");
        PlayerPrefs.SetString("MusicOn", "True");
        AudioSource source = Source(false, out GameObject music);
        music.AddComponent<BGMusicLevel1n2>();
        music.SetActive(true);
        Assert.True(source.enabled);

        Application.LoadLevel("Store");
        Engine.Step(0.1f);
        Assert.True(music && music.activeInHierarchy);

        Application.LoadLevel("MainMenu 1");
        Source(false, out GameObject reloaded).gameObject.AddComponent<BGMusicLevel1n2>();
        reloaded.SetActive(true);
        Engine.Step(0.1f);
        // !reloaded is true once the duplicate has been destroyed.
        Assert.True(!reloaded && music.activeInHierarchy);

        Application.LoadLevel("Level1");
        Engine.Step(0.1f);
        Assert.False(music.activeInHierarchy);

        Application.LoadLevel("MainMenu 1");
        Source(false, out reloaded).gameObject.AddComponent<BGMusicLevel1n2>();
        reloaded.SetActive(true);
        Engine.Step(0.1f);
        Assert.True(reloaded.activeInHierarchy);
    }

    GameControlsScript controls;

    AudioSource CheckedSource(int soundStatus, bool isMenu = false)
    {
        controls = Make("GameController").AddComponent<GameControlsScript>();
        PlayerPrefs.SetInt("gamesoundstatus", soundStatus);
        // Status 1 starts the source disabled and status 0 starts it enabled, so each result shows
        // the pref was applied.
        AudioSource source = Source(soundStatus != 1, out GameObject holder);
        holder.AddComponent<CheckMySound>().isMenu = isMenu;
        holder.SetActive(true);
        Engine.Step(0.1f);
        return source;
    }

    [Fact]
    public void CheckMySound_FollowsTheSoundPref()
    {
        Assert.True(CheckedSource(1).enabled);
        Assert.False(CheckedSource(0).enabled);
    }

    [Fact]
    public void CheckMySound_MutesWhilePausedFailedOrCompleteAndReappliesThePrefOnResume()
    {
        AudioSource source = CheckedSource(1);

        // Pause, the static mission-failed flag and mission complete each mute the source.
        // Clearing pause or the failed flag enables it again from the pref of 1.
        controls.isPause = true;
        Engine.Step(0.1f);
        Assert.False(source.enabled);
        controls.isPause = false;
        Engine.Step(0.1f);
        Assert.True(source.enabled);

        GameControlsScript.isMissionFailedMsg = true;
        Engine.Step(0.1f);
        Assert.False(source.enabled);
        GameControlsScript.isMissionFailedMsg = false;
        Engine.Step(0.1f);
        Assert.True(source.enabled);

        controls.isMissionComplete = true;
        Engine.Step(0.1f);
        Assert.False(source.enabled);
    }

    [Fact]
    public void CheckMySound_MenuSourcesFollowThePrefEveryFrame()
    {
        AudioSource source = CheckedSource(1, true);
        // A menu source ignores pause and reads the pref every step, so changing the pref to 0
        // disables the source on the next step.
        controls.isPause = true;
        Engine.Step(0.1f);
        Assert.True(source.enabled);

        PlayerPrefs.SetInt("gamesoundstatus", 0);
        Engine.Step(0.1f);
        Assert.False(source.enabled);
    }

    [Fact]
    public void DecreaseMySound_EasesTheMusicAfterTheFirstShot()
    {
        GameObject music = Make("Music");
        AudioSource source = music.AddComponent<AudioSource>();
        music.AddComponent<DecreaseMySound>();
        // With no shot fired, the volume stays at 1.
        Engine.Step(0.5f);
        Assert.Equal(1, source.volume);

        FPSInputController.firstFire = true;
        Engine.Step(0.5f);
        // 0.5 s after the first shot the volume is 0.6. Within a further 5 s the component has
        // removed itself.
        Assert.Equal(0.6f, source.volume, 4);
        Engine.Step(5);
        Assert.Null(music.GetComponent<DecreaseMySound>());
    }
}
