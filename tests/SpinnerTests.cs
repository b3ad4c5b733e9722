/*
 * Checks the prize wheel: how slots are filled with coins or locked items and coloured by
 * partition, what a stop gives, how rooms hide locked items, the settings checks and hex parsing.
 * Unlocks and coins are read and written through PlayerPrefs, so a test can set them before
 * loading the spinner.
 */
using I2.MiniGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class SpinnerTests
{
    /// <summary>
    /// The two partition colours the wheel is compared against, as written in the spinner's
    /// settings.
    /// </summary>
    static readonly Color First = new Color32(0xFF, 0xCC, 0x00, 0xFF), Second = new Color32(0x33, 0x66, 0xFF, 0xFF);

    [Fact]
    public void TheWheelLoads_CoinsOnEvenSlots_LockedItemsOnOddSlots_ColouredByPartition()
    {
        Start("Spinner");
        // Even slots show coins (10 and 20) with their images hidden, and odd slots show locked
        // items with their coin text hidden.
        Assert.Equal("10", Get<Text>("spinnerElements0/currencyText").text);
        Assert.Equal("20", Get<Text>("spinnerElements2/currencyText").text);
        Assert.Equal(2, Get<PrizeWheel_Reward>("prizeWheel_Rewards2").Probability);
        // Slot 0's coin text uses the second colour, while backgrounds alternate first and second
        // by slot.
        Assert.Equal(Second, Get<Text>("spinnerElements0/currencyText").color);
        Assert.False(Find("spinnerElements0/itemImageContainer").activeSelf);
        Assert.Equal("Monkey", Get<Image>("spinnerElements1/itemImageContainer/ItemImage").sprite.name);
        Assert.Equal(1, Get<PrizeWheel_Reward>("prizeWheel_Rewards1").Probability);
        Assert.Equal("LionMale_Spin", Get<Image>("spinnerElements3/itemImageContainer/ItemImage").sprite.name);
        Assert.False(Find("spinnerElements1/currencyText").activeSelf);
        Assert.Equal(First, Get<Image>("spinnerElements2/Background").color);
        Assert.Equal(Second, Get<Image>("spinnerElements3/Background").color);
    }

    [Fact]
    public void OddSlotsFallBackToWhiteCoins_WhenNoLockedItemIsLeft_AndSpritePartitionsGiveSprites()
    {
        Start();
        // With both odd-slot items already unlocked, slot 1 still shows Monkey but slot 3 falls
        // back to a white 30-coin prize with probability 3.
        PlayerPrefs.SetInt("LionMale_Spin", 1);
        PlayerPrefs.SetInt("Chocni", 1);
        Run("tap Spinner LoadScene");
        Assert.Equal("Monkey", Get<Image>("spinnerElements1/itemImageContainer/ItemImage").sprite.name);
        Assert.Equal("30", Get<Text>("spinnerElements3/currencyText").text);
        Assert.Equal(Color.white, Get<Text>("spinnerElements3/currencyText").color);
        Assert.Equal(3, Get<PrizeWheel_Reward>("prizeWheel_Rewards3").Probability);

        var spinner = Get<SpinnerHandler>("SpinnerHandler");
        // Switching to sprite partition needs RefreshItem and a reload before backgrounds take the
        // first and second sprites.
        spinner.spinnerPartitionType = SpinnerPartitionType.Sprite;
        spinner.RefreshItem();
        Run("send SpinnerHandler LoadItemsOnSpinner");
        Assert.Equal("spriteFirst", Get<Image>("spinnerElements0/Background").sprite.name);
        Assert.Equal("spriteSecond", Get<Image>("spinnerElements1/Background").sprite.name);
    }

    [Fact]
    public void TheWheelsStop_GivesCoins_UnlocksAnItemAndReloads_ShowingCoinsWhereNoItemIsLeft_OrLogsAnErrorForAnEmptySlot()
    {
        Start("Spinner");
        // Stopping on slot 2 adds its 20 coins.
        Run("send SpinnerHandler GiveRewardOnSpinnerComplete 2");
        Assert.Equal(20, PlayerPrefs.GetInt("Coins"));
        // Slot 1 unlocks Monkey and prints this line, then the wheel reloads with the next locked
        // items.
        Assert.Contains("Error: Name Saved", Run("send SpinnerHandler GiveRewardOnSpinnerComplete 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Monkey"));
        Assert.Equal("LionMale_Spin", Get<Image>("spinnerElements1/itemImageContainer/ItemImage").sprite.name);
        Assert.Equal("Chocni", Get<Image>("spinnerElements3/itemImageContainer/ItemImage").sprite.name);
        // Unlocking the next item leaves no locked item for slot 3, so it shows 30 coins.
        Run("send SpinnerHandler GiveRewardOnSpinnerComplete 1");
        Assert.True(Find("spinnerElements3/currencyText").activeSelf);
        Assert.Equal("30", Get<Text>("spinnerElements3/currencyText").text);
        // Index 9 has no slot, so only an error is logged.
        Assert.Contains("Error: Something went wrong", Run("send SpinnerHandler GiveRewardOnSpinnerComplete 9"));
    }

    [Fact]
    public void LockedSpinnerItemsAreHiddenInTheRooms_UnlockedOnesShown()
    {
        Start("Spinner");
        // Going home and into the kitchen shows Monkey, now unlocked, and hides the still-locked
        // lion.
        Run("send SpinnerHandler GiveRewardOnSpinnerComplete 1", "tap Home HUD.HomeBtnClicked", "tap Kitchen LoadScene");
        Assert.True(Find("Monkey").activeSelf);
        Assert.False(Find("LionMale_Spin").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockAll"));
    }

    [Fact]
    public void OnValidate_ColoursKnotsBackgroundsAndSeparators_AndLogsEachMissingSetting()
    {
        Start("Spinner");
        // OnValidate colours knots and backgrounds and gives separator outlines alpha 121.
        Run("send SpinnerHandler OnValidate");
        Assert.Equal(Second, Get<Image>("knot3").color);
        Assert.Equal(Second, Get<Image>("mainSpinnerBgs0").color);
        Assert.Equal(new Color32(0x33, 0x66, 0xFF, 121), Get<Outline>("line0").effectColor);

        var spinner = Get<SpinnerHandler>("SpinnerHandler");
        // An empty first colour and a null second colour each log their own error, first before
        // second.
        spinner.colorFirst = "";
        spinner.colorSecond = null;
        Assert.Equal(new[] { "Error: Assign Color First for Background of coins. As you selected Spinner_Partition_Type as Color.", "Error: Assign Color Second for Background of Items. As you selected Spinner_Partition_Type as Color." },
            Run("send SpinnerHandler OnValidate"));
        // In sprite mode only the missing second sprite is reported.
        spinner.spinnerPartitionType = SpinnerPartitionType.Sprite;
        spinner.spriteSecond = null;
        Assert.Equal(new[] { "Error: Assign Sprite_Second for Background of Items. As you selected Spinner_Partition_Type as Sprite." }, Run("send SpinnerHandler OnValidate"));
    }

    [Fact]
    public void HexToColor_TakesSixDigitsWithAlpha121_OrEightWithTheirOwnAlpha()
    {
        Start("Spinner");
        var spinner = Get<SpinnerHandler>("SpinnerHandler");
        // Six digits get alpha 121; eight digits carry their own, here 0x40 = 64, and both "#" and
        // "0x" prefixes are read.
        Assert.Equal(new Color32(255, 128, 0, 121), spinner.hexToColor("#FF8000"));
        Assert.Equal(new Color32(255, 128, 0, 64), spinner.hexToColor("0xFF800040"));
    }
}
