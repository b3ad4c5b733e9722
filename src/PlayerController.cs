/*
 * Drives one draggable character in a 2D UI scene: a blink loop, plus trigger reactions to food,
 * glasses, pickable items, chairs and the character panel. The shared DragAndDropCaltalia found at
 * start tells each trigger handler what the player is dragging. Most handlers act only when this
 * character is out of the panel and is not itself the dragged object. Eating runs a lip-sync
 * coroutine alongside a coroutine that hides the food. Glasses and items are shown by swapping
 * sprites on paired sit and stand images, chosen by the touching object's name. Sitting is entered
 * in OnTriggerStay2D and undone by the public ChairColliderOn, with TempChair holding the chair
 * between the two.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps a standing and a sitting copy of each face and hand image (eyes, glasses, picker, lips)
/// and always updates both together, so the shown item or expression stays correct whichever child
/// pose is active.
/// </summary>
public class PlayerController : MonoBehaviour {
    /// <summary>
    /// Starts true. Every handler for food, glasses, items and chairs requires it to be false, and
    /// it is set true again when the character is dropped on a CharacterPanel.
    /// </summary>
    public bool inPanel = true;
    /// <summary>
    /// Switched on and off by the blink loop together with SittingEyes.
    /// </summary>
    public Image Eyes;
    public Image SittingEyes;

    /// <summary>
    /// Shared drag controller found once in Init. Every trigger handler reads its draggedObject,
    /// which is cleared when glasses are put on or when the character lands in the panel; its
    /// IsSitOnChair is set when the character sits.
    /// </summary>
    private DragAndDropCaltalia TmpDrag;
    private GameObject CurrentSceneScript;

    /// <summary>
    /// GlassesActivate indexes these sprites 0 to 7, so the array needs at least eight entries for
    /// all eight names to resolve.
    /// </summary>
    [Header("Hats & Glasses")]
    public Sprite[] Glasses;
    public Image GlassesSit;
    public Image GlassesStand;
    /// <summary>
    /// Candidate anchors for worn glasses; one is picked at random each time glasses touch the
    /// character, so at least one must be assigned.
    /// </summary>
    public Transform[] GlassesPositions;

    /// <summary>
    /// PickAbleItemsActivated looks up these sprites by fixed index up to 27, so the array needs 28
    /// entries. Several names share one index; for example cola and every cokeBottle name use 18.
    /// </summary>
    [Header("Pick Able Items")]
    public Sprite[] PickAbleItems;
    public Image SitPicker;
    public Image StandPicker;
    /// <summary>
    /// NormalPos and PickingPos are swapped as a pair: picking an item hides NormalPos and shows
    /// PickingPos, and an unknown item name swaps them back.
    /// </summary>
    public Image NormalPos;
    public Image PickingPos;

    /// <summary>
    /// EatingAnim alternates these lip sprites on both lip images; Normal is the sprite both end
    /// on.
    /// </summary>
    [Header("Lips")]
    public Image StandLips;
    public Image SitLips;
    public Sprite Normal;
    public Sprite Eating;

    /// <summary>
    /// Index into GlassesPositions, drawn when glasses touch the character and used straight away.
    /// </summary>
    int RandPosForGlasses = 0;
    /// <summary>
    /// Chair the character is sitting on; its collider was disabled when the character sat.
    /// ChairColliderOn re-enables that collider and clears this field, and does nothing while it is
    /// null.
    /// </summary>
    GameObject TempChair=null;

    GameObject tempGlasses;
    // Use this for initialization
    void Start () {
        Init();
    }

    void Init()
    {
        // FindObjectOfType returns one active instance. The trigger handlers dereference TmpDrag
        // without checks, so the scene must already contain a DragAndDropCaltalia when this runs.
        TmpDrag = FindObjectOfType<DragAndDropCaltalia>();
        // Starts the endless blink cycle, in which OpenEyes and CloseEyes keep scheduling each
        // other.
        OpenEyes();
    }

    // Update is called once per frame
    void Update () {
    }

    /// <summary>
    /// Hides both eye images; one second later CloseEyes shows them for 0.4 seconds and then calls
    /// back here, giving a 1.4 second loop. Both methods are scheduled by name through Invoke, so
    /// renaming either one silently stops the loop.
    /// </summary>
    void OpenEyes()
    {
        Eyes.enabled = false;
        SittingEyes.enabled = false;
        Invoke("CloseEyes", 1);
    }

    void CloseEyes()
    {
        Eyes.enabled = true;
        SittingEyes.enabled = true;
        Invoke("OpenEyes", 0.4f);
    }

    /// <summary>
    /// Handles first contact with another trigger. Each tag block runs independently, so an object
    /// is tested against all of them in order. The three eatable blocks differ only in tag and
    /// animation state name: the touching object and the dragged object must carry the same tag,
    /// the dragged object must not be this character, and the character must be out of the panel.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Eatable2Parts")
        {
            if (TmpDrag.draggedObject != null && TmpDrag.draggedObject != this.gameObject && TmpDrag.draggedObject.gameObject.tag == "Eatable2Parts" && inPanel==false)
            {
                // Turning off the collider stops this food from triggering again, and removing the
                // Rigidbody2D stops physics from moving it while its animation plays. Both steps
                // are skipped if the component is absent, but the food must have an Animator.
                if (other.GetComponent<BoxCollider2D>())
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                }
                if (other.GetComponent<Rigidbody2D>())
                {
                    Destroy(other.GetComponent<Rigidbody2D>());
                }
                // Plays the state named after the tag. DisableAnimator hides the food 0.99 seconds
                // later, just after EatingAnim's 0.9 seconds of mouth movement. Both coroutines
                // are started by name, so their method names must stay as written.
                other.GetComponent<Animator>().Play("Eatable2Parts");
                StartCoroutine("DisableAnimator", other.GetComponent<Animator>());

                StartCoroutine("EatingAnim");
            }
        }

        if (other.tag == "Eatable3Parts")
        {
            if (TmpDrag.draggedObject != null && TmpDrag.draggedObject != this.gameObject && inPanel == false && TmpDrag.draggedObject.gameObject.tag == "Eatable3Parts")
            {
                if (other.GetComponent<BoxCollider2D>())
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                }
                if (other.GetComponent<Rigidbody2D>())
                {
                    Destroy(other.GetComponent<Rigidbody2D>());
                }
                other.GetComponent<Animator>().Play("Eatable3Parts");
                StartCoroutine("DisableAnimator", other.GetComponent<Animator>());

                StartCoroutine("EatingAnim");
            }
        }

        if (other.tag == "Eatable5Parts")
        {
            if (TmpDrag.draggedObject != null && TmpDrag.draggedObject != this.gameObject && inPanel == false && TmpDrag.draggedObject.gameObject.tag == "Eatable5Parts")
            {
                if (other.GetComponent<BoxCollider2D>())
                {
                    other.GetComponent<BoxCollider2D>().enabled = false;
                }
                if (other.GetComponent<Rigidbody2D>())
                {
                    Destroy(other.GetComponent<Rigidbody2D>());
                }
                other.GetComponent<Animator>().Play("Eatable5Parts");
                StartCoroutine("DisableAnimator", other.GetComponent<Animator>());

                StartCoroutine("EatingAnim");
            }
        }

        // Glasses are worn when they touch a character that is out of the panel and not itself
        // being dragged, whatever object is being dragged.
        if (other.gameObject.tag == "Glasses")
        {
            if(TmpDrag.draggedObject!=this.gameObject && inPanel == false)
            {
                // The int overload of Random.Range excludes its upper bound, so with four
                // positions the result is 0 to 3, always a valid index.
                RandPosForGlasses = Random.Range(0, GlassesPositions.Length);
                // Ends the current drag in the shared controller before the glasses are moved.
                TmpDrag.draggedObject = null;
                // The glasses become a solid collider, and their body is taken out of simulation
                // while they are moved onto the anchor, then simulated again.
                other.GetComponent<BoxCollider2D>().isTrigger = false;
                other.GetComponent<Rigidbody2D>().simulated = false;
                other.gameObject.transform.position = GlassesPositions[RandPosForGlasses].transform.position;
                // The object's name, not its tag, decides which sprite the character shows.
                GlassesActivate(other.gameObject.name);
                other.GetComponent<Rigidbody2D>().simulated = true;
            }
        }

        // Dropping this character on a CharacterPanel returns it to the panel: the drag ends,
        // gravity and velocity are zeroed so it stays put, its collider becomes a trigger, and it
        // is parented to the panel's parent.
        if (other.gameObject.tag == "CharacterPanel")
        {
            if (TmpDrag.draggedObject == this.gameObject)
            {

                TmpDrag.draggedObject = null;
                inPanel = true;
                GetComponent<Rigidbody2D>().gravityScale = 0;
                GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                GetComponent<BoxCollider2D>().isTrigger = true;
                transform.parent = other.transform.parent.transform;
                // Placement depends on the new parent's name. The Random.Range calls take ints and
                // exclude the maximum, so for Baby x is an integer from -350 to 328, and y is
                // fixed per group at -26, 0 or 36. Each branch shows child 0 and hides child 1,
                // the pose used off chairs. A parent with any other name leaves the position as
                // reparenting left it.
                if (transform.parent.name == "Baby")
                {
                    float RandPos = Random.Range(-350, 329);
                    // x and y are local to the new parent, while z is copied from the world
                    // position.
                    transform.localPosition = new Vector3(RandPos, -26, transform.position.z);

                    transform.GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(1).gameObject.SetActive(false);
                }
                if (transform.parent.name == "Adults")
                {
                    float RandPos = Random.Range(-386, 321);
                    transform.localPosition = new Vector3(RandPos, 0, transform.position.z);

                    transform.GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(1).gameObject.SetActive(false);
                }

                if (transform.parent.name == "Parents")
                {
                    float RandPos = Random.Range(-396, 410);
                    transform.localPosition = new Vector3(RandPos, 36, transform.position.z);

                    transform.GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }

        // Items and bags are picked up by a character that is out of the panel and not itself
        // being dragged, except the one named EntryWomen. The touching object is deactivated, and
        // its name selects the held sprite.
        if(other.gameObject.tag== "PickAbleItems" || other.gameObject.tag== "Bag")
        {
            if (TmpDrag.draggedObject != this.gameObject && inPanel == false && this.name != "EntryWomen")
            {
                other.gameObject.SetActive(false);
                PickAbleItemsActivated(other.gameObject.name);
            }
        }
    }

    /// <summary>
    /// Sitting is checked on every physics step while the overlap lasts, not only on entry. So a
    /// character released over a chair sits down as soon as it stops being the dragged object.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        // Logs every overlapping object on every physics step.
        print(other.gameObject.name+" : "+other.tag);
        if (other.tag == "Chair")
        {
            if (TmpDrag.draggedObject != this.gameObject && inPanel == false)
            {
                print("Hello");
                TempChair =other.gameObject;
                // Disabling the chair's collider ends the overlap, so this block runs once per
                // sitting, and the chair triggers nothing until ChairColliderOn re-enables it.
                other.enabled = false;
                TmpDrag.IsSitOnChair = true;
                // Child 1 is the pose shown on a chair. The character is placed 0.7 world units
                // above the chair, with gravity and velocity zeroed so it stays there.
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(true);
                transform.position = new Vector3(other.gameObject.transform.position.x,
                                                 other.gameObject.transform.position.y + 0.7f,
                                                 other.gameObject.transform.position.z);
                GetComponent<Rigidbody2D>().gravityScale = 0;
                GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
    }

    /// <summary>
    /// Waits 0.99 seconds, just longer than EatingAnim's 0.9 seconds, then stops the food's
    /// Animator and deactivates the food object.
    /// </summary>
    IEnumerator DisableAnimator(Animator TempObj)
    {
        yield return new WaitForSeconds(0.99f);
        TempObj.enabled = false;
        TempObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Maps the names GLasses1 to GLasses8 (capital L as written) to Glasses[0] to Glasses[7] and
    /// applies the sprite to both the sit and stand images. After the switch both images are
    /// enabled even on the default path, which keeps whatever sprite they already had.
    /// </summary>
    void GlassesActivate(string GlassesName)
    {
        switch (GlassesName)
        {
            case "GLasses1":
                GlassesSit.sprite = Glasses[0];
                GlassesStand.sprite = Glasses[0];
                break;
            case "GLasses2":
                GlassesSit.sprite = Glasses[1];
                GlassesStand.sprite = Glasses[1];
                break;
            case "GLasses3":
                GlassesSit.sprite = Glasses[2];
                GlassesStand.sprite = Glasses[2];
                break;
            case "GLasses4":
                GlassesSit.sprite = Glasses[3];
                GlassesStand.sprite = Glasses[3];
                break;
            case "GLasses5":
                GlassesSit.sprite = Glasses[4];
                GlassesStand.sprite = Glasses[4];
                break;
            case "GLasses6":
                GlassesSit.sprite = Glasses[5];
                GlassesStand.sprite = Glasses[5];
                break;
            case "GLasses7":
                GlassesSit.sprite = Glasses[6];
                GlassesStand.sprite = Glasses[6];
                break;
            case "GLasses8":
                GlassesSit.sprite = Glasses[7];
                GlassesStand.sprite = Glasses[7];
                break;
            default:
                print("Glasses Not Matched");
                break;
        }
        GlassesSit.enabled = true;
        GlassesStand.enabled = true;
    }

    /// <summary>
    /// Sets the lips to Eating, Normal, Eating, Normal, Eating, Normal on both images, with waits
    /// of 0.2, 0.2, 0.2, 0.2 and 0.1 seconds, 0.9 seconds in all. Sound 14 plays once, at the first
    /// return to Normal.
    /// </summary>
    IEnumerator EatingAnim()
    {
        StandLips.sprite = Eating;
        SitLips.sprite = Eating;
        yield return new WaitForSeconds(0.2f);
        StandLips.sprite = Normal;
        SitLips.sprite = Normal;
        SoundManager.Instance.PlayObjectsSounds(14);
        yield return new WaitForSeconds(0.2f);
        StandLips.sprite = Eating;
        SitLips.sprite = Eating;
        yield return new WaitForSeconds(0.2f);
        StandLips.sprite = Normal;
        SitLips.sprite = Normal;
        yield return new WaitForSeconds(0.2f);
        StandLips.sprite = Eating;
        SitLips.sprite = Eating;
        yield return new WaitForSeconds(0.1f);
        StandLips.sprite = Normal;
        SitLips.sprite = Normal;
        yield return null;
    }

    /// <summary>
    /// Destroys this object's Animator component, which Unity removes at the end of the current
    /// frame.
    /// </summary>
    public void EntryAnimDestroy()
    {
        Destroy(GetComponent<Animator>());
    }

   /// <summary>
   /// Undoes sitting, but only while a chair is recorded, the character is out of the panel and it
   /// is the object being dragged. It then re-enables that chair's BoxCollider2D, forgets the chair
   /// and switches back to the child 0 pose. TmpDrag.IsSitOnChair is left unchanged.
   /// </summary>
   public void ChairColliderOn()
    {
        if (TempChair != null)
        {
            if (inPanel == false && TmpDrag.draggedObject == this.gameObject)
            {
                print("Exit Chair : " + TempChair.name);
                TempChair.GetComponent<BoxCollider2D>().enabled = true;
                TempChair = null;
                gameObject.transform.GetChild(0).gameObject.SetActive(true);
                gameObject.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the held item by name. NormalPos is hidden and PickingPos shown first; then the
    /// matching case puts the same sprite on both picker images and calls SetNativeSize, so each
    /// image takes that sprite's pixel size rather than the last item's. Some cases play sound 15,
    /// some 14, and the rest none.
    /// </summary>
    void PickAbleItemsActivated(string Name)
    {
        NormalPos.enabled = false;
        PickingPos.enabled = true;
        switch (Name)
        {
            // This case activates the picker GameObjects, while the other cases only enable the
            // Image components, so those show only if the objects are already active.
            case "Pencle":
                SitPicker.sprite = PickAbleItems[8];
                StandPicker.sprite = PickAbleItems[8];
                SitPicker.gameObject.SetActive(true);
                StandPicker.gameObject.SetActive(true);
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "CupPencle2":
                SitPicker.sprite = PickAbleItems[8];
                StandPicker.sprite = PickAbleItems[8];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "CupPencle":
                SitPicker.sprite = PickAbleItems[7];
                StandPicker.sprite = PickAbleItems[7];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Cash1":
                SitPicker.sprite = PickAbleItems[0];
                StandPicker.sprite = PickAbleItems[0];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Cash2":
                SitPicker.sprite = PickAbleItems[1];
                StandPicker.sprite = PickAbleItems[1];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Cash3":
                SitPicker.sprite = PickAbleItems[2];
                StandPicker.sprite = PickAbleItems[2];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "CoffeeCup":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[9];
                StandPicker.sprite = PickAbleItems[9];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "CoffeeCup2":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[10];
                StandPicker.sprite = PickAbleItems[10];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Juice":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[15];
                StandPicker.sprite = PickAbleItems[15];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Juice2":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[16];
                StandPicker.sprite = PickAbleItems[16];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChipsCan":
                SoundManager.Instance.PlayObjectsSounds(14);
                SitPicker.sprite = PickAbleItems[11];
                StandPicker.sprite = PickAbleItems[11];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChipsCan2":
                SoundManager.Instance.PlayObjectsSounds(14);
                SitPicker.sprite = PickAbleItems[12];
                StandPicker.sprite = PickAbleItems[12];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChipsPacket":
                SoundManager.Instance.PlayObjectsSounds(14);
                SitPicker.sprite = PickAbleItems[13];
                StandPicker.sprite = PickAbleItems[13];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChipsPacket2":
                SoundManager.Instance.PlayObjectsSounds(14);
                SitPicker.sprite = PickAbleItems[14];
                StandPicker.sprite = PickAbleItems[14];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "WaterBottel":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[17];
                StandPicker.sprite = PickAbleItems[17];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "cola":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[18];
                StandPicker.sprite = PickAbleItems[18];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChocoMilk":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[19];
                StandPicker.sprite = PickAbleItems[19];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Milk":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[20];
                StandPicker.sprite = PickAbleItems[20];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Can1":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[21];
                StandPicker.sprite = PickAbleItems[21];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Can2":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[22];
                StandPicker.sprite = PickAbleItems[22];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "JuiceGlass":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[23];
                StandPicker.sprite = PickAbleItems[23];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "JuiceGlass2":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[24];
                StandPicker.sprite = PickAbleItems[24];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag1":
                SitPicker.sprite = PickAbleItems[4];
                StandPicker.sprite = PickAbleItems[4];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag2":
                SitPicker.sprite = PickAbleItems[5];
                StandPicker.sprite = PickAbleItems[5];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag3":
                SitPicker.sprite = PickAbleItems[6];
                StandPicker.sprite = PickAbleItems[6];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag4":
                SitPicker.sprite = PickAbleItems[25];
                StandPicker.sprite = PickAbleItems[25];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag5":
                SitPicker.sprite = PickAbleItems[26];
                StandPicker.sprite = PickAbleItems[26];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;

            // Names ending in _3 and _4 reuse sprites from other cases. For example, Bag_3 shares
            // index 25 with Bag4, and Can3_4 and Can4_4 share 21 with Can1.
            case "Bag_3":
                SitPicker.sprite = PickAbleItems[25];
                StandPicker.sprite = PickAbleItems[25];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag1_3":
                SitPicker.sprite = PickAbleItems[26];
                StandPicker.sprite = PickAbleItems[26];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag2_3":
                SitPicker.sprite = PickAbleItems[6];
                StandPicker.sprite = PickAbleItems[6];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Bag3_3":
                SitPicker.sprite = PickAbleItems[27];
                StandPicker.sprite = PickAbleItems[27];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;

            case "cokeBottle":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[18];
                StandPicker.sprite = PickAbleItems[18];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "cokeBottle2":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[18];
                StandPicker.sprite = PickAbleItems[18];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "cokeBottle3":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[18];
                StandPicker.sprite = PickAbleItems[18];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Milk_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[20];
                StandPicker.sprite = PickAbleItems[20];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Milk2_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[20];
                StandPicker.sprite = PickAbleItems[20];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChocoMilk_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[19];
                StandPicker.sprite = PickAbleItems[19];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "ChocoMilk2_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[19];
                StandPicker.sprite = PickAbleItems[19];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Can1_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[22];
                StandPicker.sprite = PickAbleItems[22];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Can2_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[22];
                StandPicker.sprite = PickAbleItems[22];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Can3_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[21];
                StandPicker.sprite = PickAbleItems[21];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Can4_4":
                SoundManager.Instance.PlayObjectsSounds(15);
                SitPicker.sprite = PickAbleItems[21];
                StandPicker.sprite = PickAbleItems[21];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            case "Ticket":
                SitPicker.sprite = PickAbleItems[3];
                StandPicker.sprite = PickAbleItems[3];
                SitPicker.enabled = true;
                StandPicker.enabled = true;
                SitPicker.SetNativeSize();
                StandPicker.SetNativeSize();
                break;
            // An unmatched name restores NormalPos and hides PickingPos, leaving the picker
            // sprites as they were. The caller has already deactivated the item object.
            default:
                PickingPos.enabled = false;
                NormalPos.enabled = true;
                break;
        }
    }
}
