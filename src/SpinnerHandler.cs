/*
 * Fills the slots of a prize wheel from a list of items set up in the inspector, and pays out the
 * item that a spin lands on. Start reads the comma-separated unlock string from PlayerPrefs, then
 * LoadItems goes through the wheel slots. Even slots take the next free currency item. Odd slots
 * take the next free item of type None that is not yet saved as unlocked, or a currency item if
 * none is left. Each placed item stores its slot in tempIndex and is marked isOccupied, and
 * GiveRewardOnSpinnerComplete finds the item by that slot. When an item is won, every occupancy
 * flag is cleared and the wheel is filled again, so the next locked item takes the freed slot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class SpinnerHandler : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the first instance only; later instances leave it unchanged.
    /// </summary>
    public static SpinnerHandler _instance;

    [Header("These Item will be assigned by Developer.")]

    [Tooltip("These item will show up in spinner, These item should be more then 8 because when an item will be unlocked next item will be appear.")]
    public List<SpinerItem> spinerItems; //These item will show up in spinner.

    [Tooltip("These Sprite will seperate two sections of Spinner. If you select spinner Partition type as Sprite then assign Sprites here.")]
    public Sprite spriteFirst;

    [Tooltip("These Sprite will seperate two sections of Spinner. If you select spinner Partition type as Sprite then assign Sprites here.")]
    public Sprite spriteSecond;

    [Tooltip("Add Hexa Decimel Color Code, if you had select Color as Spinner PartitionType.")]
    public string colorFirst;

    [Tooltip("Add Hexa Decimel Color Code, if you had select Color as Spinner PartitionType.")]
    public string colorSecond;

    [Tooltip("Select spinner partition type that how you want to seperate two parts of spinner.")]
    public SpinnerPartitionType spinnerPartitionType = SpinnerPartitionType.Color;



    [Header("These items are already assigned.")]

    [Tooltip("These are Spinner Elements.")]
    public List<I2.MiniGames.PrizeWheel_Reward> prizeWheel_Rewards; //These are Spinner Elements.

    [Tooltip("These are spinner elements. They all have been assigned.")]
    public List<SpinnerElementContainer> spinnerElements; //These are spinner elements. They all have been assigned.




    [Header("Objects React When Spinner_Partition_Type is Color.")]

    [Tooltip("These are spinner knots. There color will be change according to Second Color if you choose color as Partition of Spinner.")]
    public GameObject knots;//These are spinner knots. There color will be change according to Second Color if you choose Spinner_Partition_Type as Color.
    public GameObject seprator;

    [Tooltip("These are main Spinner Backgrounds. There color will be change according to Second Color if you choose color as Partition of Spinner.")]
    public List<Image> mainSpinnerBgs; //These are main Spinner Backgrounds. There color will be change according to Second Color if you choose Spinner_Partition_Type as Color.



    /// <summary>
    /// This is the raw PlayerPrefs value, and "-1" means nothing has been stored yet.
    /// </summary>
    string unlockedItems;
    List<int> unlockedItemIndexes;
    /// <summary>
    /// Scratch color shared by OnValidate and LoadItems, overwritten before each use.
    /// </summary>
    Color tempColor;

    /// <summary>
    /// Runs in the editor when inspector values change. Knots and backgrounds use the parsed second
    /// color, but separator outlines go through hexToColor, which gives six-digit codes an alpha of
    /// 121. For example, "FF0000" makes the knots opaque red and the outlines Color32(255,0,0,121).
    /// </summary>
    private void OnValidate()
    {
        if (spinnerPartitionType == SpinnerPartitionType.Color)
        {
            if (colorFirst == null || colorFirst == string.Empty)
            {
                Debug.LogError("Assign Color First for Background of coins. As you selected Spinner_Partition_Type as Color.");
            }

            if (colorSecond == null || colorSecond == string.Empty)
            {
                Debug.LogError("Assign Color Second for Background of Items. As you selected Spinner_Partition_Type as Color.");
            }
            else
            {
                List<Image> allKnots = knots.transform.GetComponentsInChildren<Image>().ToList();
                // The colors are stored without "#", so the prefix is added here before parsing.
                ColorUtility.TryParseHtmlString("#" + colorSecond, out tempColor);


                for (int i = 0; i < allKnots.Count; i++)
                {
                    allKnots[i].color = tempColor;
                }

                for (int i = 0; i < mainSpinnerBgs.Count; i++)
                {
                    mainSpinnerBgs[i].color = tempColor;
                }

                tempColor = hexToColor(colorSecond);
                List<Outline> allseprators = seprator.transform.GetComponentsInChildren<Outline>().ToList();
                for (int i = 0; i < allseprators.Count; i++)
                {
                    allseprators[i].effectColor = tempColor;
                }
            }

           
        }
        if (spinnerPartitionType == SpinnerPartitionType.Sprite)
        {
            if (spriteFirst == null)
            {
                Debug.LogError("Assign Sprite_First for Background of coins. As you selected Spinner_Partition_Type as Sprite.");
            }

            if (spriteSecond == null)
            {
                Debug.LogError("Assign Sprite_Second for Background of Items. As you selected Spinner_Partition_Type as Sprite.");
            }
        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }

    void Start()
    {
        LoadItemsOnSpinner();
    }



    void Update()
    {

    }

    public void LoadItemsOnSpinner()
    {
        unlockedItems = PlayerPrefs.GetString("unlockedSpinnerItems", "-1");
        Debug.Log("Unlocked Items : " + unlockedItems);

        if (unlockedItems.Equals("-1"))
        {
            unlockedItemIndexes = new List<int>();
        }
        else
        {
            unlockedItemIndexes = new List<int>();
            // Splits on commas and parses each part, so "2,5" becomes [2,5]. Any part that is not
            // an integer throws a FormatException.
            unlockedItemIndexes = unlockedItems.Split(',').Select(int.Parse).ToList();

        }

        Debug.Log("Unlocked Items indexes : " + unlockedItemIndexes.Count);
        LoadItems();
    }

    /// <summary>
    /// With eight slots, slots 0, 2, 4 and 6 get currency and slots 1, 3, 5 and 7 get items. Each
    /// search starts at the head of spinerItems and skips occupied entries, so items are used in
    /// list order. If no free currency item remains for an even slot, that slot keeps its earlier
    /// text and probability.
    /// </summary>
    public void LoadItems()
    {
        bool found;
        for (int i = 0; i < prizeWheel_Rewards.Count; i++)
        {
            if (i % 2 == 0)
            {
                for (int j = 0; j < spinerItems.Count; j++)
                {
                    if (!spinerItems[j].isOccupied && spinerItems[j].spinnerItemType == SpinnerItemType.Currency)
                    {
                        spinerItems[j].tempIndex = i;
                        spinerItems[j].isOccupied = true;
                        spinnerElements[i].currencyText.text = spinerItems[j].currencyAmount + "";
                        spinnerElements[i].itemImageContainer.SetActive(false);
                        prizeWheel_Rewards[i].Probability = spinerItems[j].probability;
                        // On even slots the currency text is drawn in the second color so it
                        // stands out against the first-color background.
                        ColorUtility.TryParseHtmlString("#" + colorSecond, out tempColor);
                        spinnerElements[i].currencyText.color = tempColor;
                        break;
                    }
                }

                if (spinnerPartitionType == SpinnerPartitionType.Color)
                {
                    ColorUtility.TryParseHtmlString("#" + colorFirst, out tempColor);
                    spinnerElements[i].Background.color = tempColor;
                }
                else
                {
                    spinnerElements[i].Background.sprite = spriteFirst;
                }
            }
            else
            {
                found = false;
                for (int j = 0; j < spinerItems.Count; j++)
                {
                    if (!spinerItems[j].isOccupied && spinerItems[j].spinnerItemType == SpinnerItemType.None)
                    {
                        Debug.Log("Item has available");
                        // The item's itemObjectName is its PlayerPrefs key. A nonzero value means
                        // the item was already won, so the loop moves on to the next item of type
                        // None.
                        if (PlayerPrefs.GetInt(spinerItems[j].itemObjectName, 0) == 0)
                        {
                            spinerItems[j].tempIndex = i;
                            spinerItems[j].isOccupied = true;
                            spinnerElements[i].currencyText.gameObject.SetActive(false);
                            spinnerElements[i].ItemImage.sprite = spinerItems[j].spinnerObjectSprite;
                            prizeWheel_Rewards[i].Probability = spinerItems[j].probability;
                            found = true;
                            break;
                        }
                        else
                        {
                            Debug.Log("Item has Unlocked");
                        }
                    }
                }


                // This happens when every item of type None is occupied or already unlocked, so
                // the slot shows a currency item instead.
                if (!found)
                {
                    Debug.Log("Not Found any Item.");
                    AssignTextFieled(i);
                }

                if (spinnerPartitionType == SpinnerPartitionType.Color)
                {
                    ColorUtility.TryParseHtmlString("#" + colorSecond, out tempColor);
                    spinnerElements[i].Background.color = tempColor;
                }
                else
                {
                    spinnerElements[i].Background.sprite = spriteSecond;
                }
            }
        }
    }

    /// <summary>
    /// Fallback for an odd slot. It turns the text back on and makes it white, because an earlier
    /// load may have hidden this slot's text to show an item image.
    /// </summary>
    public void AssignTextFieled(int i)
    {
        for (int j = 0; j < spinerItems.Count; j++)
        {
            if (!spinerItems[j].isOccupied && spinerItems[j].spinnerItemType == SpinnerItemType.Currency)
            {
                spinerItems[j].tempIndex = i;
                spinerItems[j].isOccupied = true;
                spinnerElements[i].currencyText.text = spinerItems[j].currencyAmount + "";
                spinnerElements[i].currencyText.color = Color.white;
                spinnerElements[i].currencyText.gameObject.SetActive(true);
                spinnerElements[i].itemImageContainer.SetActive(false);
                prizeWheel_Rewards[i].Probability = spinerItems[j].probability;
                break;
            }
        }
    }


    /// <summary>
    /// The index argument is a wheel slot, matched against tempIndex. If no occupied item has that
    /// slot, FirstOrDefault gives null and IndexOf returns -1.
    /// </summary>
    public void GiveRewardOnSpinnerComplete(int index)
    {
        int i = spinerItems.IndexOf(spinerItems.Where(s => s.isOccupied && s.tempIndex == index).FirstOrDefault());
        Debug.Log("Give Reward Here : " + i + " : " + index);
        if (i == -1)
        {
            Debug.LogError("Something went wrong");
        }
        else
        {
            SpinerItem tempObj = spinerItems[i];
            if (tempObj.spinnerItemType == SpinnerItemType.Currency)
            {
                // Currency rewards only add to the stored "Coins" total; the wheel layout stays as
                // it is.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + tempObj.currencyAmount);
            }
            else if (tempObj.spinnerItemType == SpinnerItemType.None)
            {
                Debug.LogError("Name Saved");
                PlayerPrefs.SetInt(tempObj.itemObjectName, 1);
                // The flags must be cleared before reloading. Otherwise every item would still be
                // marked occupied and LoadItems would find nothing free to place.
                RefreshItem();
                LoadItemsOnSpinner();
            }
        }
    }

    /// <summary>
    /// LoadItems never resets isOccupied itself, so this must run before any reload of an already
    /// filled wheel.
    /// </summary>
    public void RefreshItem()
    {
        for (int i = 0; i < spinerItems.Count; i++)
        {
            spinerItems[i].isOccupied = false;
        }
    }

    /// <summary>
    /// Removes "0x" and "#", then reads pairs of hex digits. Fewer than six digits makes Substring
    /// throw. Alpha stays 121 unless there are eight digits. For example, "336699" gives
    /// Color32(51,102,153,121).
    /// </summary>
    public Color hexToColor(string hex)
    {
        hex = hex.Replace("0x", string.Empty);
        hex = hex.Replace("#", string.Empty);
        byte a = 121;
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        if (hex.Length == 8)
        {
            a = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
        }
        return new Color32(r, g, b, a);
    }
}
