/*
 * Matches a dragged roller to one of three fixed mat slots by object names and lets the placed mat
 * be taken back out. OnTriggerEnter2D stores the roller in this slot's field, and
 * SleepingMatClicked later reactivates exactly that roller. A click must therefore come after a
 * matching entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class SleepingMatCollider : MonoBehaviour
{
    /// <summary>
    /// Each field stays null until its matching roller enters; before then, SleepingMatClicked for
    /// that slot throws NullReferenceException.
    /// </summary>
    private GameObject greemMat;
    private GameObject RedMat;
    private GameObject PurpleMat;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
   public void OnTriggerEnter2D (Collider2D other) {
        print("working");
        // Only three pairings act, each needing the "MatRoller" tag: Ghada1 with Green, Ghada2
        // with Red, Ghada3 with Purple. Any other entry only prints.
        if(other.tag == "MatRoller" && this.name == "Ghada1" && other.name == "Green"){
            // The slot turns fully opaque white, and the roller is hidden and moved onto the slot,
            // so reactivating it later shows it in place.
            this.GetComponent<Image>().color = new Color(1,1,1,1);
            other.gameObject.SetActive(false);
            this.GetComponent<Animation>().Play();
            greemMat = other.gameObject;
            other.transform.position = this.transform.position;
        }
        else if(other.tag == "MatRoller" && this.name == "Ghada2" && other.name == "Red"){
            this.GetComponent<Image>().color = new Color(1,1,1,1);
            other.gameObject.SetActive(false);
            this.GetComponent<Animation>().Play();
            RedMat = other.gameObject;
            other.transform.position = this.transform.position;
            
        }
        else if(other.tag == "MatRoller" && this.name == "Ghada3" && other.name == "Purple"){
            this.GetComponent<Image>().color = new Color(1,1,1,1);
            other.gameObject.SetActive(false);
            this.GetComponent<Animation>().Play();
            PurpleMat = other.gameObject;
            other.transform.position = this.transform.position;
            
        }
       
   }
   public void SleepingMatClicked(int _num)
    {
        if(_num == 1 && this.name == "Ghada1"){
            greemMat.SetActive(true);
            this.gameObject.SetActive(false);
        }
        if(_num == 2 && this.name == "Ghada2"){
            RedMat.SetActive(true);
            this.gameObject.SetActive(false);
        }

        if(_num == 3 && this.name == "Ghada3"){
            PurpleMat.SetActive(true);
            this.gameObject.SetActive(false);
        }

        
   }
}
