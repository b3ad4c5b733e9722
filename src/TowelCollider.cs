using UnityEngine;
using UnityEngine.SceneManagement;

public class TowelCollider : MonoBehaviour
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
    /// When the dragged towel reaches the stand, it is hidden and the stand shows full again; this
    /// relies on WashRoom._instance being set.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name=="Towel")
        {
            other.gameObject.SetActive(false);
            WashRoom._instance.TowelStand.enabled = true;
            WashRoom._instance.TowelStandEmpty.enabled = false;
            // Clears its motion and gravity so a later reactivation starts still instead of
            // falling.
            other.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            other.GetComponent<Rigidbody2D>().gravityScale = 0;
        }
    }
}
