/*
 * Acts as a drop slot on a toy train. When a dragged piece's collider enters this object's
 * trigger, the piece's tag and name pick a sprite for this slot's Image and a fixed local position
 * from positions. To accept a piece, the code clears DragAndDropCaltalia.Instance.draggedObject,
 * turns off the piece's isTrigger and snaps the piece into place; names not listed are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainColliderController : MonoBehaviour
{
    /// <summary>
    /// Engine needs at least 3 sprites, Boxes at least 7 and positions at least 9, because the
    /// indices below go up to 2, 6 and 8.
    /// </summary>
    public Sprite[] Engine; 
    public Sprite[] Boxes;
    public Vector2[] positions;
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
        if (other.tag == "Engine")
        {
            // Only the object named exactly "Enginr" accepts engines. ToyTrain, ToyTrain2 and
            // ToyTrain3 map to Engine[2], Engine[1] and Engine[0], and to positions 0, 1 and 2, in
            // that order.
            if (gameObject.name == "Enginr")
            {
                if (other.name == "ToyTrain")
                {
                    GetComponent<Image>().sprite = Engine[2];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    // A Vector2 from positions converts to a Vector3 with z = 0 when it is
                    // assigned to localPosition.
                    other.gameObject.transform.localPosition = positions[0];
                }
                else if (other.name == "ToyTrain2")
                {
                    GetComponent<Image>().sprite = Engine[1];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[1];
                }
                else if (other.name == "ToyTrain3")
                {
                    GetComponent<Image>().sprite = Engine[0];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[2];
                }
            }
        }else if (other.tag == "TrainBox")
        {
            // Any of the three boggie slots accepts any box. For example, End2 dropped on Boggi1
            // gives Boxes[4] and positions[8], and Center3 and End3 share Boxes[0] and
            // positions[5].
            if (gameObject.name == "Boggi1" || gameObject.name=="Boggi2" || gameObject.name=="Boggi3")
            {
                if (other.gameObject.name == "Center3" || other.gameObject.name == "End3")
                {
                    GetComponent<Image>().sprite = Boxes[0];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[5];
                }
                else if (other.gameObject.name == "End2")
                {
                    GetComponent<Image>().sprite = Boxes[4];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[8];
                }else if (other.gameObject.name == "End1")
                {
                    // End1 and Center1 both use Boxes[6], but they snap to positions[7] and
                    // positions[6] respectively.
                    GetComponent<Image>().sprite =Boxes[6];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[7];
                }
                else if (other.gameObject.name == "CenterYellow")
                {
                    GetComponent<Image>().sprite =Boxes[3];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[4];
                }
                else if (other.gameObject.name == "CenterRed")
                {
                    GetComponent<Image>().sprite =Boxes[5];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[3];
                }
                else if (other.gameObject.name == "Center1")
                {
                    GetComponent<Image>().sprite = Boxes[6];
                    DragAndDropCaltalia.Instance.draggedObject = null;
                    other.isTrigger = false;
                    other.gameObject.transform.localPosition = positions[6];
                }
               
            }
                
        }
    }
}
