/*
 * Moves scene objects with the pointer. While the primary button is held, the first raycast hit
 * that does not carry an excluded tag is reparented under ItemParent and follows the pointer at
 * its grab offset. On release, the object is dropped, a sound plays and per-object handling runs.
 * Update picks DragOrPickUp or DropItem each frame, and draggingItem and draggedObject are the
 * state they share. Other scripts can clear draggedObject through Instance, as
 * JugColliderController does. Horizontal scrolling is off while dragging and back on once the
 * button is up.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragAndDropCaltalia : MonoBehaviour {

    public bool draggingItem = false;
    public GameObject draggedObject;
    private Vector2 touchOffset;
    public GameObject ItemParent;
    GameObject previousParent;
    public AudioSource dropSound;
    public AudioSource bucketSound;
    public ScrollRect CurrentScroll;


    /// <summary>
    /// Start assigns this every time, so the last instance to start is the one exposed.
    /// </summary>
    private static DragAndDropCaltalia _instance;

    public static DragAndDropCaltalia Instance { get { return _instance; } }

    public void Start() {
        _instance = this;
    }

    void FixedUpdate()
    {
       
        // Runs on the physics step. After release, a still-referenced object gets a solid collider
        // again, which requires a BoxCollider2D on it.
        if (!Input.GetMouseButton(0) && draggedObject != null)
        {
            draggedObject.GetComponent<BoxCollider2D>().isTrigger = false;
        }
        
    }


    int count;


    /// <summary>
    /// Set from outside this class. When true, carrying a character also turns on its chair
    /// colliders every frame.
    /// </summary>
    public bool IsSitOnChair;
    public PlayerSittingController _tempPlayer;

    void Update()
    {
        // Button held: carry the current object or try to pick one up. Button up: restore
        // scrolling, and drop only if a drag was active.
        if (HasInput)
        {
            DragOrPickUp();
        }
        else
        {
            CurrentScroll.horizontal = true;
            if (draggingItem)
            {
                DropItem();
            }
           
        }
    }

    Vector2 CurrentTouchPosition
    {

        get
        {
            // Converts the pointer from screen pixels to world units through Camera.main; the z of
            // the result is dropped by the conversion to Vector2.
            Vector2 inputPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

            return inputPos;
        }
    }

    void DragOrPickUp()
    {
        var inputPosition = CurrentTouchPosition;
        // Carrying branch; the else branch attempts a pick-up with a raycast.
        if (draggedObject != null && draggingItem)
        {
            CurrentScroll.horizontal = false;
            // Forces local z to 0 every frame while carried; DropItem sets it to 1.
            draggedObject.GetComponent<RectTransform>().localPosition = new Vector3(draggedObject.GetComponent<RectTransform>().localPosition.x, draggedObject.GetComponent<RectTransform>().localPosition.y, 0);
            // touchOffset keeps the grab point under the pointer. For an object at (1,0) grabbed
            // with the pointer at (1.2,0), the offset is (-0.2,0), so the object stays 0.2 to the
            // left of the pointer as it moves.
            draggedObject.transform.position = inputPosition + touchOffset;
            if (draggedObject.GetComponent<Rigidbody2D>())
            {
                // Gravity is switched on while carrying, so the object falls once released.
                draggedObject.GetComponent<Rigidbody2D>().gravityScale = 1;
            }

            if (draggedObject.GetComponent<PlayerSittingController>())
            {
                // Remembered so DropItem can make the character solid again and play the baby
                // sound; it is cleared at the end of every drop.
                _tempPlayer = draggedObject.GetComponent<PlayerSittingController>();
                _tempPlayer.inPanel = false;
                // All box colliders of the character and its children become triggers while
                // carried, so it passes through other colliders instead of pushing them.
                tempCollider = _tempPlayer.GetComponentsInChildren<BoxCollider2D>();
                foreach (BoxCollider2D col in tempCollider)
                {
                    col.isTrigger = true;
                }

                if (IsSitOnChair)
                {
                    _tempPlayer.ChairColliderOn();
                }
              
            }

            if (draggedObject.GetComponent<PlayerController>())
            {
                draggedObject.GetComponent<PlayerController>().inPanel = false;
                if (IsSitOnChair)
                {
                    draggedObject.GetComponent<PlayerController>().ChairColliderOn();
                }
            }

            // Maps roller names to colour numbers: Green 1, Red 2, Purple 3. The call repeats
            // every frame during the drag, and DropItem calls Ghadda_Off with the same numbers.
            if (draggedObject.tag == "MatRoller")
            {
                if (draggedObject.name == "Red")
                {
                    SleepingRoom._instance.GhaddaColor_10_percent(2);
                }
                if (draggedObject.name == "Green")
                {
                    SleepingRoom._instance.GhaddaColor_10_percent(1);
                }
                if (draggedObject.name == "Purple")
                {
                    SleepingRoom._instance.GhaddaColor_10_percent(3);
                }
            }

            if (draggedObject.name == "ToothBursh")
            {
                // Plays only if the sound is not already playing, so the per-frame check does not
                // restart it; DropItem stops it.
                if (draggedObject.GetComponent<AudioSource>() && !draggedObject.GetComponent<AudioSource>().isPlaying)
                {
                    draggedObject.GetComponent<AudioSource>().Play();
                }
            }
            if (draggedObject.name == "Hair Dryer")
            {
                if (draggedObject.GetComponent<AudioSource>() && !draggedObject.GetComponent<AudioSource>().isPlaying)
                {
                    draggedObject.GetComponent<AudioSource>().Play();
                }
            }

        }
        else
        {


            RaycastHit2D[] hit = Physics2D.RaycastAll(inputPosition, inputPosition, 0.7f);
            if (hit.Length > 0)
            {
                // Only the first hit is considered. If it has one of the listed tags, nothing is
                // picked up, even when a draggable object lies behind it.
                RaycastHit2D singleHit = hit[0];
                if (singleHit.transform != null && singleHit.transform.gameObject.tag != "surface" && singleHit.transform.gameObject.tag != "Chair" && singleHit.transform.gameObject.tag != "CharacterPanel" && singleHit.transform.gameObject.tag != "Color" && singleHit.transform.gameObject.tag != "Slide" && singleHit.transform.gameObject.tag != "Face" && singleHit.transform.gameObject.tag != "Bed")
                {
                  
                    draggingItem = true;
                    draggedObject = singleHit.transform.gameObject;
                    touchOffset = (Vector2)singleHit.transform.position - inputPosition;

                    if (draggedObject.tag == "chok")
                    {

                        // Tilted -45 degrees while held; DropItem resets local rotation to zero.
                        draggedObject.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, -45);

                    }

                    // Pick-up requires both a Rigidbody2D and a BoxCollider2D on the hit object.
                    // The collider becomes a trigger while carried.
                    draggedObject.GetComponent<Rigidbody2D>().simulated = true;
                    draggedObject.GetComponent<BoxCollider2D>().isTrigger = true;


                    if (draggedObject.transform.parent.gameObject != null)
                    {
                        // The previous parent is remembered but not restored on drop.
                        previousParent = draggedObject.transform.parent.gameObject;
                    }


                    // Moving the object to the last sibling under ItemParent draws it above the
                    // other UI children there.
                    draggedObject.transform.SetParent(ItemParent.transform);
                    draggedObject.transform.SetAsLastSibling();

                    draggedObject.GetComponent<RectTransform>().localPosition = new Vector3(draggedObject.GetComponent<RectTransform>().localPosition.x, draggedObject.GetComponent<RectTransform>().localPosition.y, 0);


                    // World z is zeroed too, after the reparenting has changed the local frame.
                    draggedObject.transform.position = new Vector3(draggedObject.transform.position.x, draggedObject.transform.position.y, 0);



                }
            }
        }

    }


    bool HasInput
    {

        get
        {
            // Mouse button 0 also reports the primary touch on touch devices while touch-to-mouse
            // simulation is on, so one path serves both.
            return Input.GetMouseButton(0);
        }
    }

    BoxCollider2D[] tempCollider;
    void DropItem()
    {
        if (draggedObject != null)
        {


            draggingItem = false;
            // Local z goes to 1 on drop, against 0 while carried, and any tilt is cleared.
            draggedObject.GetComponent<RectTransform>().localPosition = new Vector3(draggedObject.GetComponent<RectTransform>().localPosition.x, draggedObject.GetComponent<RectTransform>().localPosition.y, 1);
            draggedObject.GetComponent<RectTransform>().localRotation = Quaternion.Euler(Vector3.zero);

            // The drop sound is chosen by name: "bucket" uses bucketSound, "BigBear" uses
            // SoundManager clip 28, and every other object uses dropSound.
            if (draggedObject.name == "bucket")
            {
                bucketSound.Play();
            }
            else if (draggedObject.name == "BigBear")
            {
                SoundManager.Instance.PlayObjectsSounds(28);
            }
            else
            {
                dropSound.Play();
            }

            if (draggedObject != null)
            {
                draggedObject.GetComponent<BoxCollider2D>().isTrigger = false;
            }

        }


        count = 0;

        if (draggedObject != null)
        {
            // Both brushes snap back to fixed local spots wherever they are dropped, with gravity
            // off, velocity zeroed and a trigger collider. "Bursh" goes to (1129,-154) and
            // "Bursh2" to (306,-225).
            if (draggedObject.name == "Bursh")
            {

                draggedObject.GetComponent<Rigidbody2D>().gravityScale = 0;
                draggedObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                draggedObject.transform.localPosition = new Vector3(1129, -154, 0);
                draggedObject.GetComponent<BoxCollider2D>().isTrigger = true;


            }
        }

        if (draggedObject != null)
        {
            if (draggedObject.name == "Bursh2")
            {

                draggedObject.GetComponent<Rigidbody2D>().gravityScale = 0;
                draggedObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                draggedObject.transform.localPosition = new Vector3(306, -225, 0);
                draggedObject.GetComponent<BoxCollider2D>().isTrigger = true;


            }
        }

        // Runs only when a character was carried in this drag: its colliders become solid again
        // and the baby sound plays.
        if (draggedObject != null && _tempPlayer != null)
        {
            tempCollider = _tempPlayer.GetComponentsInChildren<BoxCollider2D>();
            foreach (BoxCollider2D col in tempCollider)
            {
                col.isTrigger = false;
            }

            SoundManager.Instance.PlayBabySounds();

        }

        if (draggedObject != null && draggedObject.tag == "MatRoller")
        {
            if (draggedObject.name == "Red")
            {
                SleepingRoom._instance.Ghadda_Off(2);
            }
            if (draggedObject.name == "Green")
            {
                SleepingRoom._instance.Ghadda_Off(1);
            }
            if (draggedObject.name == "Purple")
            {
                SleepingRoom._instance.Ghadda_Off(3);
            }
        }

        if (draggedObject != null)
        {
            if (draggedObject.name == "ToothBursh")
            {
                if (draggedObject.GetComponent<AudioSource>() && draggedObject.GetComponent<AudioSource>().isPlaying)
                {
                    draggedObject.GetComponent<AudioSource>().Stop();
                }
            }
        }
        if (draggedObject != null)
        {
            if (draggedObject.name == "Hair Dryer")
            {
                if (draggedObject.GetComponent<AudioSource>() && draggedObject.GetComponent<AudioSource>().isPlaying)
                {
                    draggedObject.GetComponent<AudioSource>().Stop();
                }
            }
        }


        // Clearing both references ends the drag, so the next press starts with a fresh raycast.
        draggedObject = null;

        _tempPlayer = null;

    }
}
