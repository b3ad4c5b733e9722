/*
 * Takes objects that land in a slide's trigger. A "Player" object is stopped and parked under the
 * slide, and the slide's Animation starts shortly after. A "Character" object is reparented and
 * played through its Animator. EnableBallCollider later rebuilds the parked object under
 * ItemParent at a fixed spot for each slide.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlideController : MonoBehaviour
{
    /// <summary>
    /// TempBall and Name keep the last parked object and its name from before the rename to
    /// "Bunny", for EnableBallCollider to restore.
    /// </summary>
    private GameObject TempBall;
    private string Name;
    private GameObject Generated;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
       void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Clearing the drag target and zeroing gravity and velocity hold the object still; its
            // collider is then turned off so it cannot trigger again.
            DragAndDropCaltalia.Instance.draggedObject = null;
            collision.GetComponent<Rigidbody2D>().gravityScale =0;
              collision.GetComponent<Rigidbody2D>().velocity = Vector2.zero; 
              TempBall = collision.gameObject;
              Name = collision.gameObject.name;
            collision.enabled = false;
            collision.gameObject.name = "Bunny";
        
            collision.gameObject.transform.parent = this.gameObject.transform;
            collision.gameObject.transform.SetSiblingIndex(0);
            // Invoke looks the method up by name, and the slide animation starts 0.1 s after
            // entry.
            Invoke("Dealy",0.1f);
        }
        if (collision.gameObject.tag == "Character")
        {
            collision.gameObject.transform.parent = this.gameObject.transform;
            collision.gameObject.transform.SetAsFirstSibling();
            collision.GetComponent<Animator>().enabled = true;

            SoundManager.Instance.PlayLaughSounds();
            // Only slides named "Slide" or "SmallSlide" pick a state; on any other slide the
            // Animator is just enabled.
            if(this.gameObject.name == "Slide")
            {
                collision.GetComponent<Animator>().Play("CharacterBig");
            }
            else if(this.gameObject.name == "SmallSlide")
            {
                collision.GetComponent<Animator>().Play("CharacterSmallSlide");
            }
           
        }
    }

    void Dealy()
    {
        GetComponent<Animation>().Play();
    }
    void EnableBallCollider()
    {
        Generated = TempBall;
        // Destroy takes effect at the end of the frame, so Generated can still be copied below.
        // The clone gets back its name, Image and collider. With no parked object, the empty
        // placeholder GameObject is positioned instead.
        Destroy(TempBall);
        GameObject go = new GameObject();
        if (Generated != null)
        {
             Destroy(go);
             go = Instantiate(Generated, DragAndDropCaltalia.Instance.ItemParent.transform);
            go.name = Name;
            go.GetComponent<Image>().enabled = true;
            go.GetComponent<BoxCollider2D>().enabled = true;
        }
        if (this.gameObject.name == "Slide")
        {
            go.transform.localPosition = new Vector3(-768.9f, -6.5f, 0);
        }
        else if (this.gameObject.name == "SmallSlide")
        {
            go.transform.localPosition = new Vector3(-493.9745f, 6.577698f, 0);
        }
   }
}
