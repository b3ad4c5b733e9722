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

    /// <summary>
    /// This is a 3D physics callback, so 2D colliders never trigger it.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Leave")
        {
            Destroy(collision.gameObject);
        }

    }

}
