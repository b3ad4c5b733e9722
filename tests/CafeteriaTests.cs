/*
 * Plays the Cafeteria scene through scripted taps, drags, waits and sent messages, and checks what
 * follows. The behaviours covered are characters eating, drinking, holding and wearing items,
 * chairs and rows, animation events, and the timed door, oven, coffee machine and juicer. Each
 * test calls Start first. The timing checks use pairs of waits that straddle a deadline, so a step
 * is seen both just before its time and at it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class CafeteriaTests
{
    [Fact]
    public void ACafeteriaCharacterEatsTwoPartFood_ItsClipPlaysAndItIsGoneAfterASecond()
    {
        Start("Cafeteria");
        Run("drag Burger Boy1");
        Assert.Contains("state Eatable2Parts", Show("Burger"));
        // The collider is already off right after the drop, while the eat sound and the burger's
        // deactivation come only with the one-second wait.
        Assert.False(Get<BoxCollider2D>("Burger").enabled);
        Assert.Contains("SoundManager plays Eat", Run("wait 1"));
        Assert.False(Find("Burger").activeSelf);
    }

    [Fact]
    public void CafeteriaCharacters_ThreeAndFivePartFood_Glasses_ItemsWithTheirSounds_ChairsLeftAgain_AndBackToARowAndOut()
    {
        Start("Cafeteria");
        // Sandwich and Pizza go to the same Boy1 one after the other, and each still gets its own
        // eating state.
        Run("drag Sandwich Boy1", "drag Pizza Boy1");
        Assert.Contains("state Eatable3Parts", Show("Sandwich"));
        Assert.Contains("state Eatable5Parts", Show("Pizza"));

        Run("drag GLasses1 Boy1");
        // The glasses show on both poses: GlassesStand is enabled and GlassesSit takes the
        // Glasses0 sprite.
        Assert.True(Get<Image>("Boy1/GlassesStand").enabled);
        Assert.Equal("Glasses0", Get<Image>("Boy1/GlassesSit").sprite.name);

        // Coffee plays Drink and sets the held sprite to PickAbleItems9; chips play Eat; Bag1
        // plays nothing yet replaces the held sprite with PickAbleItems4.
        Assert.Contains("SoundManager plays Drink", Run("drag CoffeeCup Boy1"));
        Assert.Equal("PickAbleItems9", Get<Image>("Boy1/StandPicker").sprite.name);
        Assert.Contains("SoundManager plays Eat", Run("drag ChipsCan Boy1"));
        // Joining the lines lets one DoesNotContain check every returned line for the prefix at
        // once.
        Assert.DoesNotContain("SoundManager plays", string.Join(",", Run("drag Bag1 Boy1")));
        Assert.Equal("PickAbleItems4", Get<Image>("Boy1/StandPicker").sprite.name);

        Run("drag Boy1 Chair");
        Assert.True(Find("Boy1/Sit").activeSelf);
        // Compared to three decimal places because the seated y is a float.
        Assert.Equal(-5.3f, Find("Boy1").transform.position.y, 3);
        // Leaving the chair turns its collider and the standing pose back on.
        Run("drag Boy1 Floor");
        Assert.True(Get<BoxCollider2D>("Chair").enabled);
        Assert.True(Find("Boy1/Stand").activeSelf);

        // Opens the picker, waits 1 s, opens the Parents row, waits 3 s and drops Boy1 into it; 36
        // is the Parents row height, the same as in DraggingTests.
        Run("tap Icon Characters.OpenSelectingOfCheracters", "wait 1", "tap ParentsBtn Characters.ParentPanelActivate", "wait 3", "drag Boy1 ParentsArea");
        Assert.True(Get<PlayerController>("Boy1").inPanel);
        Assert.Equal(36, Find("Boy1").transform.localPosition.y);
        Assert.True(Find("Boy1/Stand").activeSelf);
        // Out of the row again, Boy1 eats, unlike Baby1 inside its row in the next test.
        Run("drag Boy1 Floor", "drag Burger Boy1");
        Assert.Contains("state Eatable2Parts", Show("Burger"));
    }

    [Fact]
    public void EntryWomenTakesNothing_AndADinerInItsRowEatsNothing()
    {
        Start("Cafeteria");
        // EntryWomen does not take the cup, so it stays active.
        Run("drag CoffeeCup EntryWomen");
        Assert.True(Find("CoffeeCup").activeSelf);
        // Baby1 inside the Child row leaves the burger's collider on, so nothing was eaten.
        Run("tap Icon Characters.OpenSelectingOfCheracters", "wait 1", "tap BabyBtn Characters.ChildPanelActivate", "wait 3", "drag Burger Baby1");
        Assert.True(Get<BoxCollider2D>("Burger").enabled);
    }

    [Fact]
    public void AnimationEvents_EndDestroysTheFood_FriesAreRetagged_EntryAndSittingAnimatorsStop()
    {
        Start("Cafeteria");
        // send delivers an animation event by name to the named object.
        Run("send Fries ChangeFriesTag");
        Assert.Equal("BinItem", Find("Fries").tag);
        Run("send Fries End");
        Assert.Null(Find("Fries"));
        Run("send Boy1 EntryAnimDestroy");
        // EntryAnimDestroy removes Boy1's Animator component but leaves Boy1 itself.
        Assert.Null(Get<Animator>("Boy1"));

        // DisableAnimator is checked in the Kitchen, reached through the home button: the animator
        // stays but is disabled, and SoundManager has no clip.
        Run("tap Home HUD.HomeBtnClicked", "tap Kitchen LoadScene", "send Boy1 DisableAnimator");
        Assert.False(Get<Animator>("Boy1").enabled);
        Assert.Null(Get<AudioSource>("SoundManager").clip);
    }

    [Fact]
    public void MainDoor_PlaysWithItsButtonOffForTwoSeconds()
    {
        Start("Cafeteria");
        Run("tap MainDoor Cafeteria.MainDoorClicked");
        Assert.True(Get<Animation>("MainDoor").isPlaying);
        Assert.False(Get<Button>("MainDoor").enabled);
        // The waits bracket the two-second mark: the button is still off at 1.9 s and on again at
        // 2.0 s.
        Run("wait 1.9");
        Assert.False(Get<Button>("MainDoor").enabled);
        Run("wait 0.1");
        Assert.True(Get<Button>("MainDoor").enabled);
    }

    [Fact]
    public void Oven_BakesAnItemForFiveSeconds_ThenGivesItBackAndOpens()
    {
        Start("Cafeteria");
        // The first opening shows the item hint and the open door.
        Run("tap Cafeteria OvenBtnController");
        Assert.True(Find("OvenitemIndicator").activeSelf);
        Assert.True(Get<Image>("OvenDooropen").enabled);
        // The bread moves under Oven, and the door closes with the light on.
        Run("drag Bread Oven");
        Assert.Equal("Oven", Find("Bread").transform.parent.name);
        Assert.True(Get<Image>("OvenDoorClose").enabled);
        Assert.True(Get<Image>("OvenLight").enabled);
        // At 4.8 s the sprite is still Bread. The extra 0.2 s reaches five seconds, when the
        // sprite becomes bakeItem, the bread goes back under ItemParent and the oven reopens with
        // the light off.
        Run("wait 4.8");
        Assert.Equal("Bread", Get<Image>("Bread").sprite.name);
        Run("wait 0.2");
        Assert.Equal("bakeItem", Get<Image>("Bread").sprite.name);
        Assert.Equal("ItemParent", Find("Bread").transform.parent.name);
        Assert.True(Get<Image>("OvenDooropen").enabled);
        Assert.False(Get<Image>("OvenLight").enabled);
    }

    [Fact]
    public void Oven_ShowsTheItemHintOnlyOnTheFirstOpeningEver_AndTakesNothingWhileClosed()
    {
        Start("Cafeteria");
        // Dropped on the closed oven, the bread stays under ItemParent.
        Run("drag Bread Oven");
        Assert.Equal("ItemParent", Find("Bread").transform.parent.name);
        // After an open-and-close pair, the hint is off.
        Run("tap Cafeteria OvenBtnController", "tap Cafeteria OvenBtnController");
        Assert.False(Find("OvenitemIndicator").activeSelf);
        // Reloading the scene and opening again still shows no hint, and the stored
        // IsFirstTimeClicked reads 1.
        Run("tap Home HUD.HomeBtnClicked", "tap Cafeteria LoadScene", "tap Cafeteria OvenBtnController");
        Assert.False(Find("OvenitemIndicator").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("IsFirstTimeClicked"));
    }

    [Fact]
    public void CoffeeMachine_PoursForOneSecondWithItsButtonOff()
    {
        Start("Cafeteria");
        // The coffee layer and the disabled button both last exactly the one-second wait.
        Run("tap CoffeeMachine Cafeteria.CoffeeMachineClicked");
        Assert.True(Get<Image>("CoffeeLayer").enabled);
        Assert.False(Get<Button>("CoffeeMachine").enabled);
        Run("wait 1");
        Assert.False(Get<Image>("CoffeeLayer").enabled);
        Assert.True(Get<Button>("CoffeeMachine").enabled);
    }

    [Fact]
    public void Juicer_FlipsAndSoundsWhileOn_AndStoppedShowsTheNextJuiceWithTheFruitGone()
    {
        Start("Cafeteria");
        Run("drag Apple Jug");
        Assert.Equal("Jug", Find("Apple").transform.parent.name);
        // Switching on plays JuicerSound and mirrors the juice; 0.1 s later its x scale is back to
        // 1.
        Assert.Contains("JuicerSound plays JuicerSound", Run("tap JuicerBtn Cafeteria.JuicerBtnCliked"));
        Assert.Equal(-1, Find("Juice").transform.localScale.x);
        Run("wait 0.1");
        Assert.Equal(1, Find("Juice").transform.localScale.x);
        // A second tap switches off. After 0.2 s the sound has stopped, the juice shows
        // DiffertJuice0 and the apple is hidden.
        Run("tap JuicerBtn Cafeteria.JuicerBtnCliked", "wait 0.2");
        Assert.False(Get<AudioSource>("JuicerSound").isPlaying);
        Assert.Equal("DiffertJuice0", Get<Image>("Juice").sprite.name);
        Assert.False(Find("Apple").activeSelf);
        // A further on-off cycle moves on to the next sprite, DiffertJuice1.
        Run("tap JuicerBtn Cafeteria.JuicerBtnCliked", "tap JuicerBtn Cafeteria.JuicerBtnCliked", "wait 0.2");
        Assert.Equal("DiffertJuice1", Get<Image>("Juice").sprite.name);
    }
}
