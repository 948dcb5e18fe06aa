/*
 * Checks menu components: animal groups picked by level, the back button, a pulsing alpha fader,
 * and a daily button gated on a saved time. Each test sets static state such as
 * LevelsSelection.levelNumber or PlayerPrefs, steps time, and asserts visibility, time scale or
 * colour.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>
    /// The eight groups are in level order, so index i-1 holds level i's group.
    /// </summary>
    static GameObject[] Groups(AnimalsActivation animals)
    {
        return new[] { animals.AnimalsLevel1, animals.AnimalsLevel2, animals.AnimalsLevel3, animals.AnimalsLevel4,
            animals.AnimalsLevel5, animals.AnimalsLevel6, animals.AnimalsLevel7, animals.AnimalsLevel8 };
    }

    [Fact]
    public void AnimalsActivation_ShowsOnlyThePickedLevelsGroup()
    {
        AnimalsActivation animals = Fill(Make("Animals").AddComponent<AnimalsActivation>(), true);
        // The first step alone is expected to hide every group, even though Fill created them
        // active.
        Engine.Step(0.1f);
        Assert.All(Groups(animals), group => Assert.False(group.activeInHierarchy));

        LevelsSelection.levelNumber = 3;
        animals.activateAnimals();
        // Comparing the names of all active groups catches an extra group as well as a missing
        // one.
        Assert.Equal(new[] { "AnimalsLevel3" }, Groups(animals).Where(g => g.activeInHierarchy).Select(g => g.name));

        animals.DeActivateAnimals();
        Assert.All(Groups(animals), group => Assert.False(group.activeInHierarchy));
    }

    [Fact]
    public void AnimalsActivation_LevelOutsideOneToEightShowsNone()
    {
        AnimalsActivation animals = Fill(Make("Animals").AddComponent<AnimalsActivation>(), true);
        Engine.Step(0.1f);
        // Level 9 has no group, so none may show.
        LevelsSelection.levelNumber = 9;
        animals.activateAnimals();
        Assert.All(Groups(animals), group => Assert.False(group.activeInHierarchy));
    }

    [Fact]
    public void BackBtnLevelSlc_ReturnsToTheMenu()
    {
        BackBtnLevelSlc back = Fill(Make("BackButton").AddComponent<BackBtnLevelSlc>(), true);
        back.Selector.SetActive(false);
        back.cam_menu.SetActive(false);
        back.canvas_menu.SetActive(false);
        // Time starts at 0, so the later assert of 1 shows that back() resumes time.
        Time.timeScale = 0;

        back.back();

        Assert.True(back.Selector.activeInHierarchy && back.cam_menu.activeInHierarchy && back.canvas_menu.activeInHierarchy);
        Assert.False(back.vr.activeInHierarchy || back.non_vr.activeInHierarchy || back.canvas_slc.activeInHierarchy || back.gameObject.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ButtonsAlphaFader_PulsesBetweenTheBounds()
    {
        GameObject button = Make("Button");
        button.AddComponent<Image>().color = new Color(1, 1, 1, 0.5f);
        ButtonsAlphaFader fader = button.AddComponent<ButtonsAlphaFader>();
        // Trace from alpha 0.5 with steps of 0.1 s: alpha rises 0.2 per step to 1.1, which is past
        // 1, then falls to 0.1, which is below 0.2, then rises again. The direction flips after a
        // bound is passed, not at it.
        fader.minAlphaValue = 0.2f;

        double[] alphas = new double[9];
        for (int i = 0; i < alphas.Length; i++)
        {
            Engine.Step(0.1f);
            // Rounding to one decimal hides float drift from the repeated changes.
            alphas[i] = Math.Round(button.GetComponent<Image>().color.a, 1);
        }
        Assert.Equal(new[] { 0.7, 0.9, 1.1, 0.9, 0.7, 0.5, 0.3, 0.1, 0.3 }, alphas);
    }

    /// <summary>
    /// The button and image start disabled, and one step runs, so only the calculator's decision
    /// can turn them on.
    /// </summary>
    static GameObject DailyButton()
    {
        GameObject button = Make("DailyButton");
        button.AddComponent<Button>().enabled = false;
        button.AddComponent<Image>().enabled = false;
        button.AddComponent<DateTimeCalculator>();
        Engine.Step(0.1f);
        return button;
    }

    [Fact]
    public void DateTimeCalculator_ShowsTheButtonWhenNoTimeIsSaved()
    {
        // Scene cleared PlayerPrefs, so no time is saved here.
        GameObject button = DailyButton();
        Assert.True(button.GetComponent<Button>().enabled && button.GetComponent<Image>().enabled);
    }

    [Theory]
    [InlineData(24, true)]
    [InlineData(22, false)]
    public void DateTimeCalculator_ShowsTheButtonOnlyAfterTwentyThreeHours(int hoursAgo, bool shown)
    {
        // Saves a time hoursAgo in the past as a DateTime.ToBinary string. A time 24 hours ago
        // shows the button and 22 hours ago does not, so the cut-off lies between them.
        PlayerPrefs.SetString("sysStringNew", DateTime.Now.AddHours(-hoursAgo).ToBinary().ToString());
        GameObject button = DailyButton();
        Assert.Equal(shown, button.GetComponent<Button>().enabled);
        Assert.Equal(shown, button.GetComponent<Image>().enabled);
    }
}
