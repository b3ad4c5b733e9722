/*
 * Drags objects in the Kitchen, PlayRoom, MusicRoom, WashRoom, Playground and SleepingRoom scenes
 * and checks where each drop ends up, which sound it prints and how characters react. The
 * reactions covered are items, chairs, seats, beds and the character rows. ShowRow opens the
 * picker and one row with the same 1 s and 3 s waits that the inline row openings use before any
 * drag into a row.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class DraggingTests
{
    /// <summary>
    /// Taps the picker icon, waits 1 s, taps the row's button wired to the Characters method named
    /// by show, then waits 3 s.
    /// </summary>
    static void ShowRow(string button, string show)
    {
        Run("tap Icon Characters.OpenSelectingOfCheracters", "wait 1", "tap " + button + " Characters." + show, "wait 3");
    }

    [Fact]
    public void AnItemFollowsThePointerAndPlaysTheDropSound()
    {
        Start("Kitchen");
        // A plain item prints just its drop sound and ends up under ItemParent.
        Assert.Equal(new[] { "dropSound plays dropSound" }, Run("drag Cheese Floor"));
        // Both sides go through ToString, which rounds to two decimals, so tiny float differences
        // still pass.
        Assert.Equal(new Vector3(0, 10, 1).ToString(), Find("Cheese").transform.position.ToString());
        Assert.Equal("ItemParent", Find("Cheese").transform.parent.name);
    }

    [Fact]
    public void Drops_BucketAndBigBearHaveTheirOwnSounds_SceneryAndFacesStay_BrushesGoBack()
    {
        Start("PlayRoom");
        // A face dragged to the floor prints nothing, while the bucket and BigBear each print one
        // line of their own.
        Assert.Empty(Run("drag Boy1/Face Floor"));
        Assert.Equal(new[] { "bucketSound plays bucketSound" }, Run("drag bucket Floor"));
        Assert.Equal(new[] { "SoundManager plays Ouch" }, Run("drag BigBear Floor"));
        // Enginr dropped on Boggi1 is silent and sits at x -12 afterwards.
        Assert.Empty(Run("drag Enginr Boggi1"));
        Assert.Equal(-12, Find("Enginr").transform.position.x);
        // In MusicRoom both brushes end at fixed local positions after their drops, and Bursh
        // keeps a trigger collider.
        Run("tap Home HUD.HomeBtnClicked", "tap MusicRoom LoadScene", "drag Bursh Floor", "drag Bursh2 Floor");
        Assert.Equal(new Vector3(1129, -154, 0).ToString(), Find("Bursh").transform.localPosition.ToString());
        Assert.Equal(new Vector3(306, -225, 0).ToString(), Find("Bursh2").transform.localPosition.ToString());
        Assert.True(Get<BoxCollider2D>("Bursh").isTrigger);
    }

    [Fact]
    public void ACharacterLeavesItsRow_AndDroppedOnARowJoinsIt()
    {
        Start("Kitchen");
        ShowRow("BabyBtn", "ChildPanelActivate");
        // Leaving the row puts the baby under ItemParent. Only the second returned line is
        // checked, and only by prefix, so any clip name starting with BabySounds passes.
        string[] lines = Run("drag Baby1 Floor");
        var baby = Get<PlayerSittingController>("Baby1");
        Assert.False(baby.inPanel);
        Assert.Equal("ItemParent", baby.transform.parent.name);
        Assert.StartsWith("SoundManager plays BabySounds", lines[1]);

        // Glasses go on the face outside the row. Dropping on BabyArea then reparents the baby to
        // Baby at y -26 with x between -350 and 328, its first child active and GlassesStand
        // hidden.
        Run("drag Glasses1 Baby1/Face", "drag Baby1 BabyArea");
        Assert.True(baby.inPanel);
        Assert.Equal("Baby", baby.transform.parent.name);
        Assert.InRange(baby.transform.localPosition.x, -350, 328);
        Assert.Equal(-26, baby.transform.localPosition.y);
        Assert.True(baby.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(Get<Image>("Baby1/Face/GlassesStand").enabled);
    }

    [Fact]
    public void AdultsAndParentsRows_PlaceACharacterWithinTheirWidthsAtTheirHeights_KeepingItsGlasses()
    {
        Start("Kitchen");
        Run("drag Glasses1 Boy1/Face", "tap Icon Characters.OpenSelectingOfCheracters", "wait 1");
        Transform boy = Find("Boy1").transform;
        // Each tuple gives a row, its Characters method, the allowed x range and the fixed y. Boy1
        // goes back to the floor after each, so the next drop starts from outside a row.
        foreach ((string row, string show, int left, int right, int y) in new[] { ("Adults", "AdultPanelActivate", -386, 320, 0), ("Parents", "ParentPanelActivate", -396, 409, 36) })
        {
            Run("tap " + row + "Btn Characters." + show, "wait 3", "drag Boy1 " + row + "Area");
            Assert.Equal(row, boy.parent.name);
            Assert.InRange(boy.localPosition.x, left, right);
            Assert.Equal(y, boy.localPosition.y);
            Run("drag Boy1 Floor");
        }
        // Unlike the Baby row, these rows keep the glasses shown.
        Assert.True(Get<Image>("Boy1/Face/GlassesStand").enabled);
    }

    [Fact]
    public void ACharacterTakesAPickAbleItemIntoItsHands()
    {
        Start("Kitchen");
        // Taking the cupcake hides it, shows StandPicker with PickAbleItems0 and swaps NormalPos
        // for PickingPos.
        Run("drag CupCake Boy1");
        Assert.False(Find("CupCake").activeSelf);
        Assert.True(Find("Boy1/StandPicker").activeSelf);
        Assert.Equal("PickAbleItems0", Get<Image>("Boy1/StandPicker").sprite.name);
        Assert.True(Get<Image>("Boy1/PickingPos").enabled);
        Assert.False(Get<Image>("Boy1/NormalPos").enabled);
    }

    [Fact]
    public void ACastOrTheStickReplacesWhatIsHeld_AnUnknownItemLeavesTheEmptyPickingPose_InARowNothingIsTaken()
    {
        Start("Kitchen");
        ShowRow("BabyBtn", "ChildPanelActivate");
        // Baby1 inside its row takes nothing: the cupcake stays active and the baby's picker stays
        // hidden.
        Run("drag CupCake Baby1");
        Assert.True(Find("CupCake").activeSelf);
        Assert.False(Find("Baby1/StandPicker").activeSelf);

        // The head cast replaces the held cupcake: the picker hides, the normal pose returns and
        // both plaster images show.
        Run("drag CupCake Boy1", "drag HeadPlaster Boy1");
        Assert.False(Find("Boy1/StandPicker").activeSelf);
        Assert.True(Get<Image>("Boy1/NormalPos").enabled);
        Assert.True(Get<Image>("Boy1/PlasterHead").enabled && Get<Image>("Boy1/SitPlasterHead").enabled);
        Run("drag ItemParent/WalkingStick Boy1");
        Assert.True(Get<Image>("Boy1/WalkingStick").enabled);

        // Girl1 takes the picking pose for the spoon but shows no picker.
        Run("drag Spoon Girl1");
        Assert.True(Get<Image>("Girl1/PickingPos").enabled);
        Assert.False(Get<Image>("Girl1/NormalPos").enabled);
        Assert.False(Find("Girl1/StandPicker").activeSelf);
    }

    [Fact]
    public void ACharacterReleasedOverAChairSits_AndLiftedByItsSittingPoseStandsAndFreesTheSeat()
    {
        Start("Kitchen");
        Run("drag Boy1 Chair");
        Transform boy = Find("Boy1").transform;
        // Child 1 is the sitting pose and child 0 the standing one. Seated, the boy is at y -5.5
        // and the chair's collider is off.
        Assert.True(boy.GetChild(1).gameObject.activeSelf);
        Assert.False(boy.GetChild(0).gameObject.activeSelf);
        Assert.Equal(-5.5f, boy.position.y);
        Assert.False(Get<BoxCollider2D>("Chair").enabled);

        // The drag starting at Chair lifts the seated boy. Dropped on the floor, he is at y 10.5
        // and standing, and the chair's collider is back on.
        Run("drag Chair Floor");
        Assert.Equal(10.5f, boy.position.y);
        Assert.True(boy.GetChild(0).gameObject.activeSelf);
        Assert.True(Get<BoxCollider2D>("Chair").enabled);
    }

    [Fact]
    public void TheToiletTubPlaneSwingAndSeesawSeatsCarryTheCharacter()
    {
        Start("WashRoom");
        // The toilet door is tapped open before Boy1 is dropped on the seat.
        Run("tap WashRoom ToiletDoorClicked", "drag Boy1 ToiletSeat", "drag Girl1 TubCollider_DayCare");
        Assert.Equal("ToiletPaperPosition", Find("Boy1").transform.parent.name);
        Assert.Equal("TubPlayerPosition-Mask", Find("Girl1").transform.parent.name);
        Assert.Equal(-108, Find("Girl1").transform.localPosition.y);

        // On the Playground, the plane puts Boy1 at local y -40 under PlaneSeat, and the swing
        // puts Girl1 at -285 under Swing1.
        Run("tap Home HUD.HomeBtnClicked", "tap Playground LoadScene", "drag Boy1 Plane", "drag Girl1 Swing1");
        Assert.Equal("PlaneSeat", Find("Boy1").transform.parent.name);
        Assert.Equal(-40, Find("Boy1").transform.localPosition.y);
        Assert.Equal("Swing1", Find("Girl1").transform.parent.name);
        Assert.Equal(-285, Find("Girl1").transform.localPosition.y);
        // Moving Girl1 on to CsaRight seats her at its origin and turns Swing1's collider back on.
        Run("drag Girl1 CsaRight");
        Assert.Equal("CsaRight", Find("Girl1").transform.parent.name);
        Assert.Equal(Vector3.zero.ToString(), Find("Girl1").transform.localPosition.ToString());
        Assert.True(Get<BoxCollider2D>("Swing1").enabled);
    }

    [Fact]
    public void ACharacterDroppedOnABedIsShownAsleepOnIt()
    {
        Start("SleepingRoom");
        // Two objects are named Boy1: the dragged one under ItemParent goes inactive, and the one
        // under Bed2 turns on.
        Run("drag Boy1 Bed2");
        Assert.False(Find("ItemParent/Boy1").activeSelf);
        Assert.True(Find("Bed2/Boy1").activeSelf);
        Assert.False(Get<BoxCollider2D>("Bed2").enabled);
    }

    [Fact]
    public void Girl1NeverGoesToBed_AndABedTakesOneCharacter()
    {
        Start("SleepingRoom");
        Run("drag Girl1 Bed1");
        Assert.True(Find("Girl1").activeSelf);
        Assert.True(Get<BoxCollider2D>("Bed1").enabled);

        ShowRow("BabyBtn", "ChildPanelActivate");
        // Boy1 takes Bed1 first, so Baby1 stays active and Bed1/Baby1 stays off.
        Run("drag Boy1 Bed1", "drag Baby1 Bed1");
        Assert.True(Find("Baby1").activeInHierarchy);
        Assert.False(Find("Bed1/Baby1").activeSelf);
    }

    [Fact]
    public void FoodDraggedToAFaceIsChewedWithItsSound_AndTakenAwayEarlyStopsChewing()
    {
        Start("Kitchen");
        // A drop on the face starts chewing: Eat plays, the cookie's Animator runs and the lips
        // show Eating, returning to Normal after one second.
        Assert.Contains("SoundManager plays Eat", Run("drag Cookie Boy1/Face"));
        Assert.True(Get<Animator>("Cookie").enabled);
        Assert.Equal("Eating", Get<Image>("Boy1/Face/StandLips").sprite.name);
        Run("wait 1");
        Assert.Equal("Normal", Get<Image>("Boy1/Face/StandLips").sprite.name);
        // The cookie is taken off and put back. Dragging it away again before the second is up
        // prints no Eat line and stops its Animator.
        Run("drag Cookie Floor", "drag Cookie Boy1/Face");
        Assert.DoesNotContain("SoundManager plays Eat", Run("drag Cookie Floor", "wait 1"));
        Assert.False(Get<Animator>("Cookie").enabled);

        Run("drag Cookie Boy1/Face");
        // Released in the mouth, the cookie falls out of it (the stand-in moves nothing by gravity).
        Find("Cookie").transform.position = Find("Floor").transform.position;
        // Even 0.02 s, far less than the one-second chew, is enough for the animator to be off.
        Run("wait 0.02");
        Assert.False(Get<Animator>("Cookie").enabled);
    }

    [Fact]
    public void GlassesSnapToTheFace_FoodThatIsNotDraggedIsNotEaten_TheToothbrushTurnsOverOnAFace()
    {
        Start("Kitchen");
        Run("drag Glasses1 Boy1/Face");
        Assert.True(Get<Image>("Boy1/Face/GlassesStand").enabled);
        Assert.Equal("Glasses0", Get<Image>("Boy1/Face/GlassesSit").sprite.name);
        // Only x and y are compared, so the glasses match the face whatever their z.
        Assert.Equal((Vector2)Find("Boy1/Face").transform.position, (Vector2)Find("Glasses1").transform.position);
        // A cookie lying on the floor is not eaten when the boy is dragged there.
        Assert.DoesNotContain("SoundManager plays Eat", Run("drag Cookie Floor", "drag Boy1 Floor"));

        // In the WashRoom, the toothbrush turns to OppsoiteBursh on a face and back to NormalBursh
        // when dropped elsewhere.
        Run("tap Home HUD.HomeBtnClicked", "tap WashRoom LoadScene", "drag ToothBursh Boy1/Face");
        Assert.Equal("OppsoiteBursh", Get<Image>("ToothBursh").sprite.name);
        Run("drag ToothBursh Floor");
        Assert.Equal("NormalBursh", Get<Image>("ToothBursh").sprite.name);
    }
}
