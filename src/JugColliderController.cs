using UnityEngine;

/// <summary>
/// Catches fruit dropped on the jug and parks it inside the jug.
/// </summary>
public class JugColliderController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Fruit")
        {
            // Clearing the drag reference stops the drag script moving the fruit further.
            DragAndDropCaltalia.Instance.draggedObject = null;
            other.enabled = false;
            // Disabling the collider and simulation freezes the fruit at a fixed local spot in the
            // jug.
            other.GetComponent<Rigidbody2D>().simulated = false;
            other.transform.parent = gameObject.transform;
            other.transform.localPosition = new Vector3(-7, -14, 0);
        }
    }
}
