using UnityEngine;

public class DestroyEatable : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// No caller appears in code, so this and ChangeFriesTag are reached by name, as from an
    /// animation event.
    /// </summary>
    void End ()
    {
        Destroy(gameObject);
    }

    void ChangeFriesTag()
    {
        // Retagging as BinItem changes how tag-checking scripts treat the item.
        gameObject.tag = "BinItem";
    }
}
