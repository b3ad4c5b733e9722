using UnityEngine;

/// <summary>
/// Shows a character asleep on a bed. Each bed holds a hidden child named after each character that
/// can sleep on it.
/// </summary>
public class BedCollider : MonoBehaviour
{
    public static BedCollider _instance;

    // Start is called before the first frame update
    void Start()
    {
        // Only the first instance to start is kept, as in WashRoom and Cafeteria.
        if (_instance == null)
        {
            _instance = this;
        }
    }

    /// <summary>
    /// Called by PlayerSittingController with its own name and the bed's name; the character itself
    /// is hidden by the caller.
    /// </summary>
    public void BedTrigger(string CharName, string BedName)
    {
        GameObject.Find(BedName).transform.Find(CharName).gameObject.SetActive(true);
    }
}
