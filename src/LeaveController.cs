using UnityEngine;

/// <summary>
/// Destroys objects tagged Leave that hit it.
/// </summary>
public class LeaveController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Leave")
        {
            Destroy(collision.gameObject);
        }

    }

}
