/*
 * Checks the music room: its toggling decorations, the one-based numbers, brush colours and the
 * characters they pick, the painting canvas's stamp limit and the wall clock. Each test restarts
 * in the room; stamps and clock hands are counted or measured after exact waits or repeated drags.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MusicRoomTests
{
    [Fact]
    public void DoorsPortraitTrainNumbersLightsAndInstruments()
    {
        Start("MusicRoom");
        // One portrait tap gives Potraits0 and two train taps give Trains1, the same cycling as
        // elsewhere.
        Run("tap MusicRoom DoorClicked 1", "tap MusicRoom PotraitClicked", "tap MusicRoom TrainClicked", "tap MusicRoom TrainClicked");
        Assert.True(Find("leftOpen").activeSelf);
        Assert.Equal("Potraits0", Get<Image>("Org_Potrait").sprite.name);
        Assert.Equal("Trains1", Get<Image>("Org_Train").sprite.name);
        // The argument is one-based: number 3 plays the Numbers2 sound and animates Number2.
        Assert.Equal(new[] { "SoundManager plays Numbers2" }, Run("tap MusicRoom NumbersClicked 3"));
        Assert.True(Get<Animation>("Number2").isPlaying);
        Run("tap MusicRoom DiscoLightClicked", "tap MusicRoom PlantClicked", "tap MusicRoom LightClicked");
        Assert.True(Get<Animation>("DiscoLight").isPlaying && Get<Animation>("plant").isPlaying && Get<Animation>("Light").isPlaying);
        Assert.True(Get<Image>("Ray").enabled);
        // Second taps switch the light ray and both animations off again.
        Run("tap MusicRoom LightClicked", "tap MusicRoom DiscoLightClicked");
        Assert.False(Get<Image>("Ray").enabled || Get<Animation>("Light").isPlaying || Get<Animation>("DiscoLight").isPlaying);
        Assert.Equal(new[] { "MusicInstrument3 plays MusicInstrument3" }, Run("tap MusicRoom MusicItemsClicked 3"));
    }

    [Fact]
    public void NumbersOutOfRange_OnlyPrintTheError()
    {
        Start("MusicRoom");
        // Number 0 maps to index -1; the tap still counts as a successful command for Run, and the
        // only printed line is the array error.
        Assert.Equal(new[] { "Index was outside the bounds of the array." }, Run("tap MusicRoom NumbersClicked 0"));
    }

    [Fact]
    public void ChangeBrushColor_RecoloursTheChosenTipAndPicksAnInvisibleCharacter()
    {
        Start("MusicRoom");
        // The first argument is the colour and the second the tip, so colour 3 goes only to
        // OrignalTip2, leaving the first tip without a sprite; colour 3 also picks Characters5
        // with alpha 0.
        Run("tap MusicRoom ChangeBrushColor 3 2");
        Assert.Equal("burshTip3", Get<Image>("OrignalTip2").sprite.name);
        Assert.Null(Get<Image>("OrignalTip").sprite);
        Assert.Equal("Characters5", Get<Image>("orignalChar").sprite.name);
        Assert.Equal(0, Get<Image>("orignalChar").color.a);
    }

    [Fact]
    public void BrushColours_FourAndSixPickOneOfThreeCharacters_AnOtherColourKeepsTheLastOne()
    {
        Start("MusicRoom");
        // Colours 4 and 6 pick at random among three characters each, so the test accepts any of
        // the three; tip 1 is the object named OrignalTip.
        Run("tap MusicRoom ChangeBrushColor 4 1");
        Assert.Contains(Get<Image>("orignalChar").sprite.name, new[] { "Characters10", "Characters8", "Characters4" });
        Assert.Equal("burshTip4", Get<Image>("OrignalTip").sprite.name);
        Run("tap MusicRoom ChangeBrushColor 6 1");
        Assert.Contains(Get<Image>("orignalChar").sprite.name, new[] { "Characters11", "Characters12", "Characters13" });
        string last = Get<Image>("orignalChar").sprite.name;
        // Per the test name, colour 7 keeps the last chosen character; the run ends on
        // Characters1, which the NotEqual check proves differs from the colour-6 pick.
        Run("tap MusicRoom ChangeBrushColor 7 3", "tap MusicRoom ChangeBrushColor 0 1", "tap MusicRoom ChangeBrushColor 7 1");
        Assert.Equal("Characters1", Get<Image>("orignalChar").sprite.name);
        Assert.NotEqual("Characters1", last);
    }

    [Fact]
    public void HoldingThePointerOverTheCanvas_StampsACopyEachFrame_AtMostAHundredKept()
    {
        Start("MusicRoom");
        // A drag holds the pointer over the canvas for several frames, and this drag leaves 8
        // stamps, each listed in objects and parented under PrefabsParent.
        Run("drag PracticeCanvas PracticeCanvas");
        var painting = Get<PracticePainting>("PracticeCanvas");
        int stamps = painting.objects.Count;
        Assert.Equal(8, stamps);
        Assert.Equal(stamps, Find("PrefabsParent").transform.childCount);
        // Thirteen more drags would make 8 × 14 = 112 stamps, yet both the list and the parent
        // hold exactly 100, so the count is capped.
        for (int i = 0; i < 13; i++) Run("drag PracticeCanvas PracticeCanvas");
        Assert.Equal(100, painting.objects.Count);
        Assert.Equal(100, Find("PrefabsParent").transform.childCount);
    }

    [Fact]
    public void WallClock_StartsAndStops_HandsTurningAndTicking()
    {
        Start("MusicRoom");
        Assert.Equal(new[] { "WallClock plays WallClock" }, Run("tap WallClock StartClock"));
        Run("wait 0.1");
        // After 0.1 s the minute hand is at -30 and the hour hand at -12.
        Assert.Equal(-30, Find("Mint").transform.localRotation.eulerAngles.z);
        Assert.Equal(-12, Find("Hour").transform.localRotation.eulerAngles.z);
        // A second tap stops the ticking, and another 0.1 s leaves the minute hand at -30, so the
        // hands have stopped.
        Run("tap WallClock StartClock", "wait 0.1");
        Assert.False(Get<AudioSource>("WallClock").isPlaying);
        Assert.Equal(-30, Find("Mint").transform.localRotation.eulerAngles.z);
    }
}
