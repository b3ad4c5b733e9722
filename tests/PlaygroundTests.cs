/*
 * Checks the playground: flower pots, balloons, rides selected by name, the fountain, slides that
 * carry balls and characters, the leaf remover and the delayed mud. Drag commands stand for
 * dropping one object on another; "send" fires a named event on an object.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class PlaygroundTests
{
    [Fact]
    public void PotsBalloonsRidesAndFountain()
    {
        Start("Playground");
        // Two taps on pot 1 give Flowers1 and one on pot 3 gives Flowers0, while pot 2 untouched
        // stays null.
        Run("tap Playground PotClicked 1", "tap Playground PotClicked 1", "tap Playground PotClicked 3");
        Assert.Equal("Flowers1", Get<Image>("Pot13").sprite.name);
        Assert.Equal("Flowers0", Get<Image>("Pot30").sprite.name);
        Assert.Null(Get<Image>("Pot20").sprite);

        Run("tap Playground BalloonsClicked 4");
        Assert.True(Get<Animation>("Balloons4").isPlaying);
        // Balloon 5 prints this message among its lines, so only containment is checked.
        Assert.Contains("Hahah There is Nothing Like a Perfect Developer....", Run("tap Playground BalloonsClicked 5"));

        // SwingClicked takes a ride name, and each ride plays its own source; tapping Csa again
        // stops it.
        Assert.Equal(new[] { "Plane plays Plane", "Swing plays Swing", "Csa plays Csa" }, Run("tap Playground SwingClicked Plane", "tap Playground SwingClicked Swing", "tap Playground SwingClicked Csa"));
        Assert.True(Get<Animation>("Csa").isPlaying);
        Run("tap Playground SwingClicked Csa");
        Assert.False(Get<Animation>("Csa").isPlaying || Get<AudioSource>("Csa").isPlaying);
        // An unknown name prints only this message.
        Assert.Equal(new[] { "Spelling Mistake" }, Run("tap Playground SwingClicked Boat"));

        Run("tap Playground waterClicked");
        Assert.True(Get<Animation>("WaterAnimation").isPlaying && Get<ParticleSystem>("WaterBubbles3").isPlaying);
        Run("tap Playground waterClicked");
        Assert.False(Get<ParticleSystem>("WaterBubbles0").isPlaying);
    }

    [Fact]
    public void ABallDroppedOnASlideRidesIt_AndACopyWithItsOwnNameComesBackAtTheEvent()
    {
        Start("Playground");
        // The dropped ball is replaced on the slide by Bunny with its collider off, and the slide
        // animates from the next frame.
        Run("drag Ball Slide");
        Assert.Equal("Slide", Find("Bunny").transform.parent.name);
        Assert.False(Get<BoxCollider2D>("Bunny").enabled);
        Run("wait 0.1");
        Assert.True(Get<Animation>("Slide").isPlaying);
        // The event removes Bunny and brings back a Ball under ItemParent at a fixed position with
        // collider and image on.
        Run("send Slide EnableBallCollider");
        Assert.Null(Find("Bunny"));
        GameObject ball = Find("Ball");
        Assert.Equal("ItemParent", ball.transform.parent.name);
        Assert.Equal(new Vector3(-768.9f, -6.5f, 0).ToString(), ball.transform.localPosition.ToString());
        Assert.True(ball.GetComponent<BoxCollider2D>().enabled && ball.GetComponent<Image>().enabled);
    }

    [Fact]
    public void ACharacterSlidesWithALaughAndItsClip_OnEachSlideItsOwn()
    {
        Start("Playground");
        // The laugh's clip name is matched by its start only; Show reports the animator state,
        // which differs per slide.
        string[] lines = Run("drag Boy1 Slide");
        Assert.StartsWith("SoundManager plays BabyLaughing", lines[0]);
        Assert.Equal("Slide", Find("Boy1").transform.parent.name);
        Assert.Contains("state CharacterBig", Show("Boy1"));
        Run("drag Girl1 SmallSlide");
        Assert.Contains("state CharacterSmallSlide", Show("Girl1"));
    }

    [Fact]
    public void ALeafThatHitsTheLeaveControllerIsDestroyed_OtherItemsStay()
    {
        Start("Playground");
        // Only leaves are destroyed by the leave controller; the ball survives the same drop.
        Run("drag Leaf1 LeaveController");
        Assert.Null(Find("Leaf1"));
        Run("drag Ball LeaveController");
        Assert.NotNull(Find("Ball"));
    }

    [Fact]
    public void MudShowsThreeSecondsAfterItIsEnabled()
    {
        Start("Playground");
        // At 2.9 s the mud is still hidden and at 3.0 s it shows in full white.
        Run("tap Mud enabledMud", "wait 2.9");
        Assert.False(Get<Image>("Mud").enabled);
        Run("wait 0.1");
        Assert.True(Get<Image>("Mud").enabled);
        Assert.Equal(Color.white, Get<Image>("Mud").color);
    }
}
