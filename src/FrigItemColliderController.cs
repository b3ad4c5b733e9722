using UnityEngine;

/// <summary>
/// Objects touching this while the fridge door is open are reparented to TempParent.
/// </summary>
public class FrigItemColliderController : MonoBehaviour
{
    public Transform TempParent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
   
        // With the fridge closed, nothing is adopted into the fridge.
        if (Kitchen.Instance.DoorOpen.activeInHierarchy)
        {
            other.transform.parent = TempParent;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (Kitchen.Instance.DoorOpen.activeInHierarchy)
        {
            other.transform.parent = TempParent;
        }
    }
}
