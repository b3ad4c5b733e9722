/*
 * Controls one draggable character: a blink loop, what it picks up, where it is parked and where
 * it sits. Child 0 is the pose shown normally and child 1 the one shown while seated; seating in
 * OnTriggerStay2D swaps them, and ChairColliderOn or a drop into a character panel swaps back.
 * Touching a PickAbleItems object hides it and shows it in hand, or puts on a plaster or walking
 * stick. Dropping on a CharacterPanel sets inPanel, which this class and PlayerEatingController
 * use to ignore later interactions, and touching a Bed hands the character to BedCollider and
 * deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSittingController : MonoBehaviour
{
    public Image Eyes, SittingEyes;

    [Header("Pick Able Items")]
    public Sprite[] PickAbleItems;
    // 0 => CupCake , 1 => Milk , 2 => ChocoMilk , 3 => ColaCan2 , 4 => ColaCan 
    // 5 => CokeB0ttle , 6 => Token

    public Image SitPicker, StandPicker;

    /// <summary>
    /// PickAbleItemsActivated switches to PickingPos; plasters and the walking stick switch back to
    /// NormalPos.
    /// </summary>
    public Image NormalPos , PickingPos;
    public Image PlasterHead, PlasterHand, PlasterLeg;

    public Image SitPlasterHead, SitPlasterHand, SitPlasterLeg;

    public Image WalkingStick;


    private int TempInjury;
    private DragAndDropCaltalia TmpDrag;
    /// <summary>
    /// This class only ever sets it to true, when the character is dropped on a CharacterPanel.
    /// </summary>
    public bool inPanel = false;

    /// <summary>
    /// The chair whose collider was turned off on seating, kept so ChairColliderOn can turn it back
    /// on.
    /// </summary>
    private GameObject TempChair;
    private GameObject _blank, _blank2;
    private Rigidbody2D _rb;

    // Start is called before the first frame update
    void Start()
    {
        TmpDrag = FindObjectOfType<DragAndDropCaltalia>();
        OpenEyes();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// OpenEyes and CloseEyes schedule each other with Invoke, so the Eyes images are hidden for 1
    /// second and shown for 0.4 seconds, a 1.4 second cycle started once from Start.
    /// </summary>
    void OpenEyes()
    {
        Eyes.enabled = false;
        SittingEyes.enabled = false;

        Invoke("CloseEyes", 1f);
    }

    void CloseEyes()
    {
        Eyes.enabled = true;
        SittingEyes.enabled = true;

        Invoke("OpenEyes", 0.4f);

    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        // The item is deactivated before it is shown in hand so it cannot fire this trigger again;
        // nothing happens while this character is the one being dragged.
        if (other.gameObject.tag == "PickAbleItems" && TmpDrag.draggedObject != gameObject && (!inPanel))
        {
            other.gameObject.SetActive(false);
            PickAbleItemsActivated(other.gameObject.name);
        }

        // Only a character being dragged onto a panel is parked: the drag is cleared, gravity and
        // velocity are zeroed and its collider becomes a trigger so it stays put under the panel's
        // parent.
        if (other.gameObject.tag == "CharacterPanel" && TmpDrag.draggedObject == gameObject)
        {
            TmpDrag.draggedObject = null;
            inPanel = true;
            GetComponent<Rigidbody2D>().gravityScale = 0;
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            GetComponent<BoxCollider2D>().isTrigger = true;
            transform.parent = other.transform.parent.transform;

            // to shuffle character in panel
            if (transform.parent.name == "Baby")
            {
                // Random.Range with int bounds excludes the maximum, so x is a whole number from
                // -350 to 328; each panel has its own range and y. The world z is reused as the
                // local z.
                float temPos = Random.Range(-350, 329);
                transform.localPosition = new Vector3(temPos, -26, transform.position.z);
                // Parked characters show the child 0 pose, even if they were seated.
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(false);

                // Only the Baby panel takes glasses off, on every PlayerEatingController under
                // this character.
                PlayerEatingController[] _eat = GetComponentsInChildren<PlayerEatingController>();
                foreach (PlayerEatingController e in _eat)
                {
                    e.DisableGlasses();
                }

            }
            if (transform.parent.name == "Adults")
            {
                float temPos = Random.Range(-386, 321);
                transform.localPosition = new Vector3(temPos, 0, transform.position.z);
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(false);
               
            }
            if (transform.parent.name == "Parents")
            {
                float temPos = Random.Range(-396, 410);
                transform.localPosition = new Vector3(temPos, 36, transform.position.z);
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        // Girl1 and Girl2 never use a bed. The character's and bed's names go to BedCollider, then
        // the bed's collider and this whole character are turned off, so neither triggers again.
        if (other.gameObject.tag == "Bed" && !inPanel && gameObject.name != "Girl2" && gameObject.name != "Girl1")
        {
            BedCollider._instance.BedTrigger(this.name, other.name);
            other.enabled = false;

            gameObject.SetActive(false);
           

        }
    }

    /// <summary>
    /// Runs while overlapping a chair once the drag has let go of this character. Turning the
    /// chair's collider off ends the overlap, so seating happens once per chair until
    /// ChairColliderOn turns it back on.
    /// </summary>
    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Chair" && TmpDrag.draggedObject != gameObject&& (!inPanel))
        {
            TempChair = other.gameObject;
            GetComponent<Rigidbody2D>().gravityScale = 0;
            GetComponent<Rigidbody2D>().velocity = Vector3.zero;
            other.enabled = false;
            TmpDrag.IsSitOnChair = true;

            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);

            // Both pose colliders become solid while seated.
            transform.GetChild(0).GetComponent<BoxCollider2D>().isTrigger = false;
            transform.GetChild(1).GetComponent<BoxCollider2D>().isTrigger = false;

            Vector3 temVal = other.gameObject.GetComponent<RectTransform>().position;
            // Places the character 0.5 world units above the chair's position.
            GetComponent<RectTransform>().position = new Vector3(temVal.x, temVal.y+0.5f, temVal.z);


            print(other.name);

            // Assigning transform.parent keeps the world position, so on ToiletSeat the placement
            // above stays, while the seats below overwrite the local position. GameObject.Find
            // needs the named object active in the scene.
            if (other.name == "ToiletSeat")
            {
                transform.parent = GameObject.Find("ToiletPaperPosition").transform;
            }
            if (other.name == "TubCollider_DayCare")
            {
                transform.parent = GameObject.Find("TubPlayerPosition-Mask").transform;
                transform.localPosition = new Vector3(0, -108, 0);
            }
            if (other.name == "Plane")
            {
                transform.parent = other.transform.GetChild(0).transform;
                transform.localPosition = new Vector3(0, -40, 0);
            }
            if (other.name == "Swing1" || other.name == "Swing2")
            {
                transform.parent = other.transform;
                transform.localPosition = new Vector3(0, -285, 0);
                print(transform.localPosition);
            }
            if (other.name == "CsaLeft" || other.name == "CsaRight")
            {
                transform.parent = other.transform;
                transform.localPosition = Vector3.zero;
                // Zeroing the local rotation lines the character up with the seat.
                transform.localRotation = Quaternion.Euler(0, 0, 0);
                print(transform.localPosition);
            }
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
       
    }

    /// <summary>
    /// Undoes seating only while this character is being dragged, has a remembered chair and is not
    /// in a panel: re-enables the chair's BoxCollider2D and restores the child 0 pose.
    /// </summary>
    public void ChairColliderOn()
    {
        if (TempChair != null && (!inPanel) && TmpDrag.draggedObject == gameObject)
        {
            TempChair.GetComponent<BoxCollider2D>().enabled = true;
            TempChair = null;
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Maps an item name to a PickAbleItems index. Indexes jump from 16 to 20 and from 24 to 31, so
    /// the array needs at least 33 sprites for Book1. PickingPos is turned on before the switch;
    /// plasters and the walking stick turn it off again, and an unknown name leaves it on with the
    /// held sprite unchanged.
    /// </summary>
    void PickAbleItemsActivated(string Name)
    {
        NormalPos.enabled = false;
        PickingPos.enabled = true;
        //0 => CupCake , 1 => Milk , 2 => ChocoMilk , 3 => ColaCan2 , 4 => ColaCan 
        // 5 => CokeB0ttle , 6 => Token
        switch (Name)
        {
            case "CupCake": // 0
                ChangePickingSprite(0);
                break;
            case "Milk":    // 1
                ChangePickingSprite(1);
                break;
            case "ChocoMilk":   // 2
                ChangePickingSprite(2);
                break;
            case "ColaCan2":    // 3
                ChangePickingSprite(3);
                break;
            case "ColaCan": // 4
                ChangePickingSprite(4);
                break;
            case "CokeBottle":  // 5
                ChangePickingSprite(5);
                break;
            case "Token":   // 6
                ChangePickingSprite(6);
                break;
            case "ChipsBox1":   // 7
                ChangePickingSprite(7);
                break;
            case "ChipsPacket":  // 8
                ChangePickingSprite(8);
                break;
            case "ChipsPacket2": // 9
                ChangePickingSprite(9);
                break;
            case "ChipsBox2": // 10
                ChangePickingSprite(10);
                break;
            case "Card1": // 11
                ChangePickingSprite(11);
                break;
            case "Card2": // 12
                ChangePickingSprite(12);
                break;
            case "Card3": // 13
                ChangePickingSprite(13);
                break;
            case "Card4": // 14
                ChangePickingSprite(14);
                break;
            case "Card5": // 15
                ChangePickingSprite(15);
                break;
            case "Card6":   // 16
                ChangePickingSprite(16);
                break;
            case "Pencil1":     // 20
                ChangePickingSprite(20);
                break;
            case "Pencil2":     // 21
                ChangePickingSprite(21);
                break;
            case "Pencil3":     // 22
                ChangePickingSprite(22);
                break;
            case "Pencil4":     // 23
                ChangePickingSprite(23);
                break;
            case "Pencil":      // 24
                ChangePickingSprite(24);
                break;
            case "Book":    // 31
                ChangePickingSprite(31);
                break;
            case "Book1":   // 32
                ChangePickingSprite(32);
                break;
            case "HeadPlaster":
                PlasterActivate(Name);
                break;
            case "HandPlaster":
                PlasterActivate(Name);
                break;
            case "LegPlaster":
                PlasterActivate(Name);
                break;
            case "WalkingStick":
                walkingStickedEnabled();
                break;
            default:

                break;
        }
    }

    /// <summary>
    /// Shows the same sprite in both poses' hands so switching between sitting and standing keeps
    /// the item.
    /// </summary>
    void ChangePickingSprite(int index)
    {
        // 0 => CupCake , 1 => Milk , 2 => ChocoMilk , 3 => ColaCan2 , 4 => ColaCan 
        // 5 => CokeB0ttle , 6 => Token
        SitPicker.sprite = PickAbleItems[index];
        StandPicker.sprite = PickAbleItems[index];
        SitPicker.gameObject.SetActive(true);
        StandPicker.gameObject.SetActive(true);
        SitPicker.SetNativeSize();
        StandPicker.SetNativeSize();
    }
    /// <summary>
    /// Drops whatever was held, then turns on the plaster for one body part in both poses; plasters
    /// are only added here, so several can show together.
    /// </summary>
    void PlasterActivate(string pos)
    {
        NormalPos.enabled = true;
        PickingPos.enabled = false;
        SitPicker.gameObject.SetActive(false);
        StandPicker.gameObject.SetActive(false);


        switch (pos)
        {
            case "HeadPlaster":

                PlasterHead.enabled = true;
                SitPlasterHead.enabled = true;
                break;
            case "HandPlaster":

                PlasterHand.enabled = true;
                SitPlasterHand.enabled = true;
                break;
            case "LegPlaster":

                PlasterLeg.enabled = true;
                SitPlasterLeg.enabled = true;
                break;
            default:
                print("Plaster Not Matched");
                break;
        }




    }
    
    /// <summary>
    /// Unlike PlasterActivate, this leaves SitPicker and StandPicker as they are.
    /// </summary>
    void walkingStickedEnabled()
    {
        NormalPos.enabled = true;
        PickingPos.enabled = false;
        WalkingStick.enabled = true;
    }

    /// <summary>
    /// Stops this object's Animator and whatever SoundManager is playing.
    /// </summary>
    void DisableAnimator()
    {        
        GetComponent<Animator>().enabled = false;
        SoundManager.Instance.StopSound();
    }

}
