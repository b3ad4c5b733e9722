/*
 * Scene tests for WashRoom, driven through the static Game helpers. Start loads a scene by name,
 * and Run executes command strings in order: tap object method with an optional argument, wait
 * seconds, and drag object target. The string lines Run returns name each audio source and clip
 * that played, and the asserts compare them exactly. Find and Get then read the scene state those
 * commands left, such as activeSelf, enabled, alpha and child counts. Each test calls Start first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class WashRoomTests
{
    [Fact]
    public void DoorVacuumLotionToysToiletDoorFlushAndToiletRoll()
    {
        Start("WashRoom");
        Run("tap WashRoom MainDoorClicked");
        Assert.True(Find("openDoor").activeSelf);
        // The Vacuum button is disabled while its sound plays and is enabled again after the
        // two-second wait, by which time the source has stopped.
        Assert.Equal(new[] { "SoundManager plays VacumeCleaner" }, Run("tap Vacuum WashRoom.VacuumClicked"));
        Assert.False(Get<Button>("Vacuum").enabled);
        Run("wait 2");
        Assert.True(Get<Button>("Vacuum").enabled);
        Assert.False(Get<AudioSource>("SoundManager").isPlaying);
        // Run accepts several commands at once and returns the sounds of all of them in order. The
        // trailing 1 is the argument given to ToysClicked.
        Assert.Equal(new[] { "SoundManager plays WaterDropSound", "SoundManager plays ToyFrog" }, Run("tap WashRoom LotionClicked", "tap WashRoom ToysClicked 1"));
        Assert.True(Get<Image>("Frog1").enabled);
        // Frog1 shows first and gives way to Frog after one second.
        Run("wait 1");
        Assert.True(Get<Image>("Frog").enabled);
        Assert.False(Get<Image>("Frog1").enabled);

        Run("tap WashRoom ToiletDoorClicked");
        Assert.True(Get<Image>("OpenDoorL").enabled);
        Assert.True(Find("ToiletSeat").activeSelf);
        Assert.Equal(new[] { "SoundManager plays flush" }, Run("tap WashRoom Flush"));
        Assert.True(Get<Image>("ToiletWater").enabled && Get<Image>("FlushLeverOn").enabled);
        Run("wait 1");
        Assert.False(Get<Image>("ToiletWater").enabled);

        // Six taps leave only five children, so the sixth tap adds no more paper.
        for (int i = 0; i < 6; i++) Run("tap WashRoom ToiletRollerClicked");
        Assert.Equal(5, Find("ToiletPaperPosition").transform.childCount);
    }

    [Fact]
    public void TubTap_AlternatesTheWaterWithSplashAndSound_TheCurtainHidesTheSplash_BasinTapsFillAndDrain()
    {
        Start("WashRoom");
        // While the tub tap runs, its two water images swap every 0.2 seconds and the splash
        // particle stays active.
        Assert.Equal(new[] { "TapWater2 plays TapWater2" }, Run("tap WashRoom TubTapClicked"));
        Assert.True(Find("Partical").activeSelf);
        Run("wait 0.2");
        Assert.False(Get<Image>("TapWater").enabled);
        Assert.True(Get<Image>("TapWater2").enabled);
        Run("wait 0.2");
        Assert.True(Get<Image>("TapWater").enabled);
        // The curtain toggles the splash: the first tap hides it and the second shows it again
        // while the water runs.
        Run("tap WashRoom CurtainClicked");
        Assert.False(Find("Partical").activeSelf);
        Run("tap WashRoom CurtainClicked");
        Assert.True(Find("Partical").activeSelf);

        // The same basin tap toggles. 2.2 seconds after the first tap BasinWater2 is fully opaque,
        // and 2.2 seconds after the second it has faded to zero and its sound has stopped.
        Run("tap WashRoom BasinTapClicked 2", "wait 2.2");
        Assert.True(Get<Image>("BasinWater2").color.a >= 1);
        Assert.Equal(0, Get<Image>("BasinWater").color.a);
        Run("tap WashRoom BasinTapClicked 2", "wait 2.2");
        Assert.True(Get<Image>("BasinWater2").color.a <= 0);
        Assert.False(Get<AudioSource>("BasinTapWater2").isPlaying);
    }

    [Fact]
    public void TurningTheTubTapOff_StopsItsWaterSoundAndSplash_AndTheCurtainThenKeepsTheSplashHidden()
    {
        Start("WashRoom");
        // Two taps turn the tub tap on and then off. With the tap off, the curtain no longer
        // brings the splash back.
        Run("tap WashRoom TubTapClicked", "tap WashRoom TubTapClicked", "wait 0.5");
        Assert.False(Get<Image>("TapWater").enabled || Get<Image>("TapWater2").enabled || Get<AudioSource>("TapWater2").isPlaying);
        Run("tap WashRoom CurtainClicked", "tap WashRoom CurtainClicked");
        Assert.False(Find("Partical").activeSelf);
    }

    [Fact]
    public void Towel_TappingTheStandTakesItOut_DroppedOnTheStandItHangsAgain()
    {
        Start("WashRoom");
        Run("tap WashRoom TowelClicked");
        Assert.True(Find("Towel").activeSelf);
        Assert.True(Get<Image>("TowelStandEmpty").enabled);
        // Dropping the towel on the rail hides it and swaps the stand back to its full image.
        Run("drag Towel TowelRail");
        Assert.False(Find("Towel").activeSelf);
        Assert.True(Get<Image>("TowelStand").enabled);
        Assert.False(Get<Image>("TowelStandEmpty").enabled);
    }

    [Fact]
    public void TissueBox_GivesUpToFiveTissues()
    {
        Start("WashRoom");
        // Six taps in all still give five tissues, and the fifth one sits at local y -118.
        Assert.Equal(new[] { "TissueBox plays TissueBox" }, Run("tap TissueBox TissueBoxClicked"));
        for (int i = 0; i < 5; i++) Run("tap TissueBox TissueBoxClicked");
        Assert.Equal(5, Find("TissueMask").transform.childCount);
        Assert.Equal(-118, Find("TissueMask").transform.GetChild(4).localPosition.y);
    }

    [Fact]
    public void ToothbrushAndHairDryer_SoundWhileDraggedAndStopWhenDropped()
    {
        Start("WashRoom");
        // Each drag plays the item's own sound, then dropSound on release. The quotes keep the
        // name that contains a space together as one argument.
        Assert.Equal(new[] { "ToothBursh plays ToothBursh", "dropSound plays dropSound", "Hair Dryer plays Hair Dryer", "dropSound plays dropSound" },
            Run("drag ToothBursh Floor", "drag \"Hair Dryer\" Floor"));
        Assert.False(Get<AudioSource>("ToothBursh").isPlaying || Get<AudioSource>("Hair Dryer").isPlaying);
    }
}
