/*
 * Checks the play room: stair notes that wrap, cycling decorations, the radio swapping with
 * background music, the timed car drive, the train lever, stopper and signal, and the toy train's
 * slots. Each test restarts in the room and compares printed sound lines exactly, except the
 * radio, whose clip name is matched only by its start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class PlayRoomTests
{
    [Fact]
    public void StairsPlayTheNotesInTurn_CarpetTvPlantAndLightsCycle_TheDoorToggles()
    {
        Start("PlayRoom");
        // Each stair tap plays the next note, 0 then 1, and the stair sprite follows the same
        // index.
        Assert.Equal(new[] { "SoundManager plays PianoClickes0", "SoundManager plays PianoClickes1" }, Run("tap PlayRoom StairClicked", "tap PlayRoom StairClicked"));
        Assert.Equal("Stairs1", Get<Image>("Stair").sprite.name);
        Assert.Equal(new[] { "SoundManager plays TvClicked" }, Run("tap PlayRoom TvClicked"));
        // Two taps on wall light 0 give WallLights1 and one on light 1 gives WallLights0; each
        // light cycles on its own.
        Run("tap PlayRoom CarpetClicked", "tap PlayRoom PlantClicked", "tap PlayRoom WallLightClicked 0", "tap PlayRoom WallLightClicked 0", "tap PlayRoom WallLightClicked 1");
        Assert.Equal("Carpets0", Get<Image>("Carpet").sprite.name);
        Assert.Equal("Screens0", Get<Image>("Tv").sprite.name);
        Assert.Equal("Plants0", Get<Image>("Flower").sprite.name);
        Assert.Equal("WallLights1", Get<Image>("LeftLight").sprite.name);
        Assert.Equal("WallLights0", Get<Image>("RightLight").sprite.name);
        Assert.Equal(new[] { "SoundManager plays Door" }, Run("tap PlayRoom DoorClicked"));
        Assert.True(Find("DoorOpen").activeSelf);
        Assert.False(Find("DoorClose").activeSelf);
    }

    [Fact]
    public void PianoNotes_WrapToTheFirstAfterTheLast()
    {
        Start("PlayRoom");
        // Four taps play notes 0 to 3, and the fifth plays note 0 again, so there are four notes
        // before the wrap.
        for (int i = 0; i < 4; i++) Run("tap PlayRoom StairClicked");
        Assert.Equal(new[] { "SoundManager plays PianoClickes0" }, Run("tap PlayRoom StairClicked"));
    }

    [Fact]
    public void HorseRadioCarAndNumbers()
    {
        Start("PlayRoom");
        Assert.Equal(new[] { "SoundManager plays Horse" }, Run("tap PlayRoom HorseClicked"));
        // Only the start of the line is checked because the poem clip's full name is not fixed;
        // while the radio plays, the background music source is stopped.
        string[] radio = Run("tap PlayRoom RadioClicked");
        Assert.StartsWith("Radio plays poems", radio[0]);
        Assert.True(Get<Animation>("Radio").isPlaying);
        Assert.False(Get<AudioSource>("bg 1").isPlaying);
        // A second radio tap restarts the background music and stops the radio.
        Assert.Equal(new[] { "bg 1 plays bg 1" }, Run("tap PlayRoom RadioClicked"));
        Assert.False(Get<AudioSource>("Radio").isPlaying);

        // The first car sound plays on the tap and the second at 3.4 s; the drive ends at 5 s,
        // when the smoke and animation stop and the button is enabled again.
        Assert.Equal(new[] { "Car plays CarSounds0" }, Run("tap Car PlayRoom.CarClicked"));
        Assert.True(Get<ParticleSystem>("Smoke").isPlaying);
        Assert.False(Get<Button>("Car").enabled);
        Assert.Equal(new[] { "Car plays CarSounds1" }, Run("wait 3.4"));
        Run("wait 1.6");
        Assert.False(Get<ParticleSystem>("Smoke").isPlaying || Get<Animation>("Car").isPlaying);
        Assert.True(Get<Button>("Car").enabled);

        // Numbers are one-based here too: number 1 plays Numbers0.
        Assert.Equal(new[] { "SoundManager plays Numbers0" }, Run("tap PlayRoom NumbersClicked 1"));
        Assert.True(Get<Animation>("Number0").isPlaying);
    }

    [Fact]
    public void LeverAndStopper_StartAndStopTheTrain_TheSignalToggles()
    {
        Start("PlayRoom");
        // The lever plays the horn and the train sound, shows the right lever and start arrow, and
        // turns the animator on.
        Assert.Equal(new[] { "SoundManager plays trainHorn", "Train plays Train" }, Run("tap PlayRoom TrainControllerClciked"));
        Assert.True(Get<Image>("LeverRight").enabled && Get<Image>("GoLeft").enabled && Get<Animator>("Train").enabled);
        Assert.False(Get<Image>("StoperLeft").enabled);
        Run("wait 0.1");
        Assert.Equal(-30, Find("TrainTyres0").transform.localRotation.eulerAngles.z);
        // The stopper halts the animator and the sound, and the tyre stays at -30 after another
        // 0.1 s.
        Run("tap PlayRoom StoperClicked", "wait 0.1");
        Assert.False(Get<Animator>("Train").enabled || Get<AudioSource>("Train").isPlaying);
        Assert.Equal(-30, Find("TrainTyres0").transform.localRotation.eulerAngles.z);
        // The lever flips sides on each tap, now showing LeverLeft and starting the train again.
        Run("tap PlayRoom TrainControllerClciked");
        Assert.True(Get<Image>("LeverLeft").enabled && Get<Animator>("Train").enabled);

        Assert.Equal(new[] { "Signal plays Signal" }, Run("tap PlayRoom SignalClicked"));
        Assert.True(Get<Animation>("Signal").isPlaying);
        Run("tap PlayRoom SignalClicked");
        Assert.False(Get<Animation>("Signal").isPlaying || Get<AudioSource>("Signal").isPlaying);
    }

    [Fact]
    public void ToyTrain_EnginesAndBoxesDroppedOnTheirSlotsSnapInAndShow()
    {
        Start("PlayRoom");
        // Dropping the engine on the engine slot and a box on a box slot gives each slot its
        // sprite.
        Run("drag ToyTrain Enginr", "drag CenterRed Boggi3");
        Assert.Equal("Engine2", Get<Image>("Enginr").sprite.name);
        Assert.Equal("Boxes5", Get<Image>("Boggi3").sprite.name);
        // The placed item's collider stops being a trigger and the box snaps to local zero;
        // positions are compared as formatted strings so tiny float differences do not fail the
        // check.
        Assert.False(Get<BoxCollider2D>("ToyTrain").isTrigger);
        Assert.Equal(Vector3.zero.ToString(), Find("CenterRed").transform.localPosition.ToString());
    }

    [Fact]
    public void TrainSlots_AnEngineFitsOnlyTheEngineSlot_ABoxOnlyTheBoxSlots()
    {
        Start("PlayRoom");
        // Swapped drops leave both slots without a sprite.
        Run("drag ToyTrain Boggi1", "drag CenterRed Enginr");
        Assert.Null(Get<Image>("Boggi1").sprite);
        Assert.Null(Get<Image>("Enginr").sprite);
    }
}
