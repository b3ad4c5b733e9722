/*
 * Checks the parts shared by all rooms: the splash timing, the menu eyes, the exit prompt, the
 * menu links and no-ads panel, scene loading and its failure, the coin and heart HUD, and the
 * character selector. Most tests reach the menu through Start, which already waits out the splash.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class ShellTests
{
    [Fact]
    public void Splash_LoadsTheMenuThreeSecondsAfterStart()
    {
        // This test resets and starts by hand instead of Start, because Start would already wait
        // past the splash.
        Host.Reset();
        Scenes.Start();
        Run("wait 2.9");
        Assert.Equal("0.Splash", Scene);
        Assert.Contains("Loaded scene 1.MainMenu", Run("wait 0.1"));
    }

    [Fact]
    public void MenuEyes_EvenAndOddSwapEveryHalfSecond()
    {
        Start();
        // At 0.6 s the eyes have swapped once; the test takes whatever the first eye shows and
        // expects the other three to alternate from it.
        Run("wait 0.6");
        Image[] eyes = Enumerable.Range(0, 4).Select(i => Get<Image>("Eyes" + i)).ToArray();
        bool even = eyes[0].enabled;
        Assert.Equal(new[] { even, !even, even, !even }, eyes.Select(e => e.enabled));
        // Half a second later every eye has flipped.
        Run("wait 0.5");
        Assert.Equal(new[] { !even, even, !even, even }, eyes.Select(e => e.enabled));
    }

    [Fact]
    public void BackKey_OpensTheExitPrompt_NoClosesItAndTheInAppPanel_YesQuits()
    {
        Start();
        // Escape opens the exit prompt and NoAds opens the in-app panel; No then closes both.
        Run("key Escape", "tap NoAds MainMenu.NoAds");
        Assert.True(Find("ExitPanel").activeSelf);
        Run("tap ExitNo MainMenu.ExitNo");
        Assert.False(Find("ExitPanel").activeSelf);
        Assert.False(Find("InAppPanel").activeSelf);
        // Escape followed by Yes prints only Quit.
        Assert.Equal(new[] { "Quit" }, Run("key Escape", "tap ExitYes MainMenu.ExitYes"));
    }

    [Fact]
    public void MenuLinks_OpenTheStoreRatingAndPrivacyAddresses()
    {
        Start();
        // The rating link is built from Application.identifier and the privacy link from
        // AddAdsIds.privacy_policy, so these lines track those values.
        Assert.Equal(
            new[] { "OpenURL market://search?q=pub:DefaultCompany", "OpenURL market://details?id=" + Application.identifier, "OpenURL " + AddAdsIds.privacy_policy },
            Run("tap MoreGames MainMenu.MoreGames", "tap RateUs MainMenu.RateUs", "tap PrivacyPolicy MainMenu.PrivacyPolicy"));
    }

    [Fact]
    public void NoAds_ShowsTheInAppPanelAndBuysNothing()
    {
        Start();
        // NoAds prints nothing and UnlockAll stays 0, so only the panel opens.
        Assert.Empty(Run("tap NoAds MainMenu.NoAds"));
        Assert.True(Find("InAppPanel").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockAll"));
    }

    [Fact]
    public void RoomButton_PlaysAClickAndLoadsItsScene()
    {
        Start();
        // The click sound is printed before the load line, in that order.
        string[] lines = Run("tap Kitchen LoadScene");
        Assert.StartsWith("SoundManager plays clickSound", lines[0]);
        Assert.Equal("Loaded scene 3.Kitchen", lines[1]);
        Assert.Equal("3.Kitchen", Scene);
    }

    [Fact]
    public void SceneNotInBuildSettings_FailsWithTheEnginesErrorAndTheSceneStays()
    {
        Start();
        // SceneName is changed at run time to a scene absent from the build; the engine's error is
        // printed and the menu stays loaded.
        Get<LoadNewScene>("Kitchen").SceneName = "9.Garden";
        Assert.Contains("Error: Scene '9.Garden' couldn't be loaded because it has not been added to the build settings", Run("tap Kitchen LoadScene", "wait 0.1"));
        Assert.Equal("1.MainMenu", Scene);
        Assert.NotNull(Find("MainMenu"));
    }

    [Fact]
    public void RoomHud_ShowsTheCoinsAndOneHeartInEachPairOfSlots_HomeGoesBack()
    {
        Start("Kitchen");
        // HeartNumber shows the coin count, 0 after a fresh start.
        Assert.Equal("0", Get<Text>("HeartNumber").text);
        // The ten heart slots form five pairs, each holding exactly one heart.
        for (int pair = 0; pair < 5; pair++)
        {
            Assert.Equal(1, Find("HearthPositions" + 2 * pair).transform.childCount + Find("HearthPositions" + (2 * pair + 1)).transform.childCount);
        }
        Run("tap Home HUD.HomeBtnClicked");
        Assert.Equal("1.MainMenu", Scene);
    }

    [Fact]
    public void SpinnerScene_ShowsTheCoinsButNoHearts()
    {
        Start();
        // Coins are set before loading the spinner so the HUD must read them on load; this scene
        // gets no hearts.
        PlayerPrefs.SetInt("Coins", 7);
        Run("tap Spinner LoadScene");
        Assert.Equal("7", Get<Text>("HeartNumber").text);
        Assert.Null(Find("Heart(Clone)"));
    }

    [Fact]
    public void TappingAHeart_AddsACoinShowsItAndRemovesTheHeart()
    {
        Start("Kitchen");
        // Five hearts are placed, one per pair, and tapping one adds a coin and leaves four.
        Assert.Contains("you need To  UpdateTextBox Value", Run("tap Heart(Clone) HeartClicked"));
        Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("1", Get<Text>("HeartNumber").text);
        Assert.Equal(4, Find("HUD").GetComponentsInChildren<HeartClickedScript>().Length);
    }

    [Fact]
    public void CharacterSelector_OpensAndCloses_ResetsAfterAMoment_AndRowsSlideToTheirHeights()
    {
        Start("Kitchen");
        // Opening swaps the icon sprites, sets the Open trigger, enables the row buttons and makes
        // the icon non-interactable.
        Run("tap Icon Characters.OpenSelectingOfCheracters");
        Animator icon = Get<Animator>("Icon");
        Assert.Equal("Icon2", Get<Image>("Icon").sprite.name);
        Assert.Equal("Icon", Get<Image>("Icon/Icon2").sprite.name);
        Assert.Contains("Open=True", Show("Icon"));
        Assert.True(Get<Button>("BabyBtn").enabled);
        Assert.False(Get<Button>("Icon").interactable);
        // After 0.9 s the trigger is reset and the icon can be tapped again.
        Run("wait 0.9");
        Assert.Contains("Open=False", Show("Icon"));
        Assert.True(Get<Button>("Icon").interactable);

        // After 3 s the adult row is active at y = -3.5, compared to three decimals, and the baby
        // row is hidden.
        Run("tap AdultsBtn Characters.AdultPanelActivate", "wait 3");
        Assert.True(Find("Adults").activeSelf);
        Assert.False(Find("Baby").activeSelf);
        Assert.Equal(-3.5f, Find("Adults").transform.position.y, 3);

        // A second tap closes the selector, hiding the rows and disabling their buttons.
        Run("tap Icon Characters.OpenSelectingOfCheracters");
        Assert.Contains("Close=True", Show("Icon"));
        Assert.False(Find("Adults").activeSelf);
        Assert.False(Get<Button>("BabyBtn").enabled);
    }

    [Fact]
    public void NewCharacterIcon_ShowsAndHidesTheChildRow()
    {
        Start("Kitchen");
        // Each tap on the new-character icon toggles the baby row.
        Run("tap NewCharIcon CharIconClicked");
        Assert.True(Find("Baby").activeSelf);
        Run("tap NewCharIcon CharIconClicked");
        Assert.False(Find("Baby").activeSelf);
    }
}
