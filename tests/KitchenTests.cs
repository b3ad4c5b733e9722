/*
 * Checks the kitchen room: each test restarts the game in it with Start("Kitchen"), so no state
 * carries over, then drives taps, drags and simulated waits through Run. Assertions read the
 * printed sound lines and the state of scene objects fetched with Find and Get. Timed features are
 * checked just before and just after their durations end, which only works because "wait" advances
 * game time by the exact amount given.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class KitchenTests
{
    [Fact]
    public void CabinetDoors_OpenAndCloseWithTheDoorSound()
    {
        Start("Kitchen");
        // Run returns only the lines printed during this tap, so the one-element array proves the
        // door sound is the only output; argument 1 selects the left door pair.
        Assert.Equal(new[] { "SoundManager plays Door" }, Run("tap Kitchen DoorClicked 1"));
        Assert.True(Find("leftOpen").activeSelf);
        Assert.False(Find("leftClose").activeSelf);
        // A second tap on door 1 closes the left side again while door 2 opens the right, so each
        // argument toggles only its own side.
        Run("tap Kitchen DoorClicked 2", "tap Kitchen DoorClicked 1");
        Assert.False(Find("leftOpen").activeSelf);
        Assert.True(Find("RightOpen").activeSelf);
    }

    [Fact]
    public void CarpetsPlantsAndPicture_EachCycleTheirSpritesAndWrap()
    {
        Start("Kitchen");
        // One tap on plant 2 gives Plants0 and two taps on carpet 1 give Carpets1, so a slot with
        // no sprite moves to index 0 on its first tap; carpet 2, never tapped here, stays null.
        Run("tap Kitchen CarpetClicked 1", "tap Kitchen CarpetClicked 1", "tap Kitchen PlantClicked 2");
        Assert.Equal("Carpets1", Get<Image>("Carpet").sprite.name);
        Assert.Null(Get<Image>("Carpet2").sprite);
        Assert.Equal("Plants0", Get<Image>("Flower2").sprite.name);
        // After five taps each slot is back on index 0 (Carpets0, Plants0, _pics0), which shows
        // the index wraps after the last sprite instead of running past the end.
        for (int i = 0; i < 5; i++) Run("tap Kitchen CarpetClicked 2", "tap Kitchen PlantClicked 1", "tap Kitchen PicClicked");
        Assert.Equal("Carpets0", Get<Image>("Carpet2").sprite.name);
        Assert.Equal("Plants0", Get<Image>("Flower").sprite.name);
        Assert.Equal("_pics0", Get<Image>("Pic").sprite.name);
    }

    [Fact]
    public void HorseToyAndCar_StartAndStop_TheCarDrivesFiveSecondsWithTurningTyres()
    {
        Start("Kitchen");
        Assert.Equal(new[] { "SoundManager plays Horse" }, Run("tap Kitchen HorseClicked"));
        Run("tap Kitchen ToyClicked");
        Assert.True(Get<Animation>("Horse").isPlaying && Get<Animation>("Toy").isPlaying);
        // The same taps a second time stop both animations, so horse and toy are toggles.
        Run("tap Kitchen HorseClicked", "tap Kitchen ToyClicked");
        Assert.False(Get<Animation>("Horse").isPlaying || Get<Animation>("Toy").isPlaying);

        // Car is tapped through its own object with a qualified method name; one second into the
        // drive the car animates, its button is off so it cannot restart, and the tyre angle pins
        // how far the tyres have turned.
        Run("tap Car Kitchen.CarClicked", "wait 1");
        Assert.True(Get<Animation>("Car").isPlaying);
        Assert.False(Get<Button>("Car").enabled);
        Assert.Equal(-255, Find("Tyre1").transform.localRotation.eulerAngles.z);
        // Four more seconds make five in total, after which the drive ends and the button works
        // again.
        Run("wait 4");
        Assert.False(Get<Animation>("Car").isPlaying);
        Assert.True(Get<Button>("Car").enabled);
    }

    [Fact]
    public void SinkTap_FadesWaterAndBubblesInWithTheTapSound_AndOut()
    {
        Start("Kitchen");
        Assert.Equal(new[] { "WaterFromTap plays WaterFromTap" }, Run("tap Kitchen SinkController 1"));
        // Half a second into the fade-in the water alpha must be mid-way; the range allows for
        // frame timing.
        Run("wait 0.5");
        Assert.InRange(Get<Image>("SinkWater").color.a, 0.3f, 0.7f);
        Run("wait 1");
        Assert.True(Get<Image>("Bubbles").color.a >= 1);
        // Tap 2 turns the tap off; 1.2 s is long enough for the water to fade fully out and the
        // tap sound to stop.
        Run("tap Kitchen SinkController 2", "wait 1.2");
        Assert.False(Get<Image>("WaterFromTap").enabled);
        Assert.False(Get<AudioSource>("WaterFromTap").isPlaying);
        Assert.True(Get<Image>("SinkWater").color.a <= 0);
    }

    [Fact]
    public void Fridge_OpensAndClosesWithItsItemsColliders_AndTakesInAnItemWhileOpen()
    {
        Start("Kitchen");
        // With the fridge door closed a dropped item stays under ItemParent and is not taken in.
        Run("drag Cheese FridgeShelf");
        Assert.Equal("ItemParent", Find("Cheese").transform.parent.name);
        Run("tap Kitchen FrigDoorClicked");
        Assert.True(Find("DoorOpen").activeSelf);
        Assert.True(Get<BoxCollider2D>("Yogurt").enabled);
        // After the door opens, the cheese is dropped on the floor and then on the shelf again,
        // and that second drop reparents it under Fridge.
        Run("drag Cheese Floor", "drag Cheese FridgeShelf");
        Assert.Equal("Fridge", Find("Cheese").transform.parent.name);
        // Closing the door turns off the colliders of the items inside, including the cheese just
        // added, and its zero gravity keeps it from falling out.
        Run("tap Kitchen FrigDoorClicked");
        Assert.False(Get<BoxCollider2D>("Yogurt").enabled);
        Assert.False(Get<BoxCollider2D>("Cheese").enabled);
        Assert.Equal(0, Get<Rigidbody2D>("Cheese").gravityScale);
    }

    [Fact]
    public void MilkMachine_PoursForTwoAndAHalfSecondsAndFillsTheCup_BreadMakesOneSliceAtATime()
    {
        Start("Kitchen");
        // The cup shows full and the falling stream appears at once, while the machine button is
        // disabled for the pour.
        Assert.Equal(new[] { "SoundManager plays CoffeePour" }, Run("tap MilkMachine Kitchen.MilkMachineClicked"));
        Assert.Equal("FullCup", Get<Image>("Cup").sprite.name);
        Assert.True(Get<Image>("Falling").enabled);
        Assert.False(Get<Button>("MilkMachine").enabled);
        // At 2.5 s the stream hides and the button is enabled again.
        Run("wait 2.5");
        Assert.False(Get<Image>("Falling").enabled);
        Assert.True(Get<Button>("MilkMachine").enabled);

        Assert.Equal(new[] { "SoundManager plays TissueOut" }, Run("tap Kitchen BreadClicked"));
        // While a slice is still on BreadPosition a tap prints a message instead of making
        // another, so the position holds one child.
        Assert.Equal(new[] { "Finish First Slice Than Make Other " }, Run("tap Kitchen BreadClicked"));
        Assert.Equal(1, Find("BreadPosition").transform.childCount);
        // Dragging the slice away empties BreadPosition, which lets the next tap make a new slice.
        Run("drag BreadSlice(Clone) Floor");
        Assert.Equal(0, Find("BreadPosition").transform.childCount);
        Assert.Equal(new[] { "SoundManager plays TissueOut" }, Run("tap Kitchen BreadClicked"));
    }
}
