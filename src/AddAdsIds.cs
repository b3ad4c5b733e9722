using UnityEngine;

/// <summary>
/// The addresses that the main menu opens: this app's store page, the publisher's other games and
/// the publisher's privacy policy.
/// </summary>
public class AddAdsIds
{
    public static string more_games = "market://search?q=pub:" + Application.companyName;
    public static string rates_us = "market://details?id=" + Application.identifier;
    // Set this to the address of the publisher's privacy policy page.
    public static string privacy_policy = "https://example.com/privacy-policy";
}
