/*
 * Checks the sleeping room: door, TV, carpet, lamps, toys and beds that toggle or cycle with
 * sounds, cabinet doors that enable their items' colliders, and sleeping mats that show a faint
 * outline while dragged and snap onto a matching one. The last test holds the pointer down through
 * Host to see the state mid-drag.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class SleepingRoomTests
{
    [Fact]
    public void DoorCarpetTvHorseLampsToysAndBeds_ToggleOrCycleWithTheirSounds()
    {
        Start("SleepingRoom");
        Assert.Equal(new[] { "SoundManager plays Door" }, Run("tap SleepingRoom DoorClicked"));
        Assert.True(Find("DoorOpen").activeSelf);
        Assert.False(Find("DoorClose").activeSelf);
        Assert.Equal(new[] { "SoundManager plays TvClicked", "SoundManager plays Horse" }, Run("tap SleepingRoom TvClicked", "tap SleepingRoom HorseClicked"));
        // Lamp 3 shows its on image and hides the off image; a second tap later reverses this.
        Run("tap SleepingRoom CarpetClicked", "tap SleepingRoom LampClicked 3");
        Assert.Equal("Carpets0", Get<Image>("Carpet").sprite.name);
        Assert.Equal("Screens0", Get<Image>("Tv").sprite.name);
        Assert.True(Get<Image>("Lamp3ON").enabled);
        Assert.False(Get<Image>("Lamp3Off").enabled);
        Assert.Equal(new[] { "SoundManager plays BedToys" }, Run("tap SleepingRoom ToyClicked 2"));
        Assert.True(Get<Animation>("Toy2").isPlaying);
        // Bed 2 plays through its own audio source, which the second tap stops along with its
        // animation.
        Assert.Equal(new[] { "Bed2 plays Bed2" }, Run("tap SleepingRoom BedClicked 2"));
        Assert.True(Get<Animation>("Bed2").isPlaying);
        Run("tap SleepingRoom BedClicked 2", "tap SleepingRoom HorseClicked", "tap SleepingRoom LampClicked 3");
        Assert.False(Get<Animation>("Bed2").isPlaying || Get<AudioSource>("Bed2").isPlaying || Get<Animation>("Horse").isPlaying);
        Assert.True(Get<Image>("Lamp3Off").enabled);
    }

    [Fact]
    public void CabinetDoors_OpenAndCloseWithTheCollidersOfTheItemsInside()
    {
        Start("SleepingRoom");
        // Items inside the cabinet start with their colliders off, and door 1 enables only
        // Teddy's.
        Assert.False(Get<BoxCollider2D>("Teddy").enabled);
        Assert.False(Get<BoxCollider2D>("Blocks").enabled);
        Run("tap SleepingRoom CabinetDoorClicked 1");
        Assert.True(Find("leftOpen").activeSelf);
        Assert.True(Get<BoxCollider2D>("Teddy").enabled);
        Assert.False(Get<BoxCollider2D>("Blocks").enabled);
        // Teddy dragged out goes under ItemParent; opening and closing door 2 leaves Blocks'
        // collider off.
        Run("drag Teddy Floor", "tap SleepingRoom CabinetDoorClicked 2", "tap SleepingRoom CabinetDoorClicked 2");
        Assert.Equal("ItemParent", Find("Teddy").transform.parent.name);
        Assert.False(Get<BoxCollider2D>("Blocks").enabled);
    }

    [Fact]
    public void SleepingMats_ShowTheirOutlineFaintlyWhileDragged_ArePlacedOnIt_AndComeBackWhenTapped()
    {
        Start("SleepingRoom");
        // After a mat is dropped elsewhere its outline is hidden again.
        Run("drag Red Floor");
        Assert.False(Find("Ghada2").activeSelf);
        // A mat dropped on its own outline prints "working" and plays the drop sound, then the
        // outline shows at full alpha and animates while the mat hides.
        Assert.Equal(new[] { "working", "dropSound plays dropSound" }, Run("drag Green Ghada1"));
        Assert.True(Find("Ghada1").activeSelf);
        Assert.Equal(1, Get<Image>("Ghada1").color.a);
        Assert.True(Get<Animation>("Ghada1").isPlaying);
        Assert.False(Find("Green").activeSelf);
        // Tapping the placed mat brings the loose mat back and hides the outline.
        Run("tap Ghada1 SleepingMatClicked 1");
        Assert.True(Find("Green").activeSelf);
        Assert.False(Find("Ghada1").activeSelf);
    }

    [Fact]
    public void ADraggedMatShowsItsOutlineAtAFifth_AndAMatOnAnotherOutlineIsNotPlaced()
    {
        Start("SleepingRoom");
        // Purple dropped on Green's outline is not placed: Purple stays visible and its own
        // outline stays hidden.
        Run("drag Green Ghada1", "drag Purple Ghada1");
        Assert.True(Find("Purple").activeSelf);
        Assert.False(Find("Ghada3").activeSelf);

        // The pointer is pressed over Red and held without release, so after a frame Red's outline
        // shows at alpha 0.2.
        Host.MovePointer(Find("Red").transform.position);
        Host.Press();
        Run("wait 0.1");
        Assert.True(Find("Ghada2").activeSelf);
        Assert.Equal(0.2f, Get<Image>("Ghada2").color.a);
    }
}
