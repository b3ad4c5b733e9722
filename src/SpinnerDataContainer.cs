/*
 * Defines inspector-editable spinner data. Each SpinerItem describes one slot's reward by type,
 * currency amount or sprite, object name and probability. SpinnerElementContainer groups the UI
 * pieces that show one slot.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SpinerItem
{
    [Tooltip("Spinner item type. If type of item is currency then give amount of -Currency- and if its an Object to unlock or Level to unlock then select Item type.")]
    public SpinnerItemType spinnerItemType;
    [Tooltip("Give Currency Amount if you select currency Item Type.")]
    public int currencyAmount;
    [Tooltip("Give Sprite if you select Item as Spinner Item Type.")]
    public Sprite spinnerObjectSprite;
    [Tooltip("Item's Object name to unlock and save in player pref, if you are using name for unlock item.")]
    public string itemObjectName;
    [Tooltip("Chance of Item to occour in Spinner. High probability, High chance to occour.")]
    public float probability;

    /// <summary>
    /// Hidden from the Inspector, so this flag is not set there by hand.
    /// </summary>
    [HideInInspector]
    public bool isOccupied;

    /// <summary>
    /// Starts at -1, a value no zero-based index can take.
    /// </summary>
    [HideInInspector]
    public int tempIndex = -1;
}

[System.Serializable]
public class SpinnerElementContainer
{
    public Image Background;
    public Text currencyText;
    public GameObject  itemImageContainer;
    public Image ItemImage;
}

/// <summary>
/// None is the first member, so it is the default for a new SpinerItem; Currency makes
/// currencyAmount the slot's value.
/// </summary>
public enum SpinnerItemType
{
    None,
    Currency
}

public enum SpinnerPartitionType
{
    Color,
    Sprite
}
