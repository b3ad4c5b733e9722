using UnityEngine;

/// <summary>
/// Hides a spinner item at start unless everything is unlocked or a PlayerPrefs key equal to this
/// object's name is non-zero.
/// </summary>
public class SpinnerItemsUnlock : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("UnlockAll", 0) == 0 && PlayerPrefs.GetInt(gameObject.name, 0) == 0)
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
