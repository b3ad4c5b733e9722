/*
 * Reacts to 2D trigger contacts on one part of a character to make it eat, wear glasses or hold a
 * flipped toothbrush. Entering with a dragged CanEat object plays sound 14, starts that object's
 * Animator and runs EatingAnim, which flips both lip images between Eating and Normal; leaving
 * undoes this. A Glasses contact drops the drag, moves the glasses to a random GlassesPositions
 * point and shows the matching sprite on GlassesSit and GlassesStand. Both handlers read the drag
 * state from TmpDrag and are skipped while the parent PlayerSittingController has inPanel set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerEatingController : MonoBehaviour
{
    /// <summary>
    /// Lip sprites are always set on StandLips and SitLips together, so whichever pose is showing
    /// chews the same way.
    /// </summary>
    public Sprite Normal, Eating;
    public Image StandLips, SitLips;

    [Header("Glasses")]
    public Sprite[] Glasses;

    public Image GlassesSit, GlassesStand;
    public Transform[] GlassesPositions;
    private int RandPosForGlasses;

    /// <summary>
    /// Found once in Start, so every trigger handler here assumes one DragAndDropCaltalia exists in
    /// the scene.
    /// </summary>
    private DragAndDropCaltalia TmpDrag;
    // Start is called before the first frame update
    void Start()
    {
        // If none is found, TmpDrag stays null and each trigger handler ends in its catch block
        // instead of acting.
        TmpDrag = FindObjectOfType<DragAndDropCaltalia>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        try
        {

            // The touching collider and the object currently dragged must both be tagged CanEat,
            // the dragged object must not be this part, and the character must not be parked in a
            // panel; the dragged object and other need not be the same object.
            if (other.tag == "CanEat" && TmpDrag.draggedObject != null && TmpDrag.draggedObject.gameObject != gameObject
              && TmpDrag.draggedObject.gameObject.tag == "CanEat" && (!GetComponentInParent<PlayerSittingController>().inPanel))
            {
                // 14 => EatingSound
                SoundManager.Instance.PlayObjectsSounds(14);
                other.GetComponent<Animator>().enabled = true;
                // Stopping by name first restarts the chew from its first frame instead of running
                // two at once; the string form of StopCoroutine only stops coroutines started with
                // the string form, as on the next line.
                StopCoroutine("EatingAnim");
                StartCoroutine("EatingAnim");
            }

            if (other.gameObject.tag == "Glasses" && TmpDrag.draggedObject != gameObject.transform.parent.gameObject && (!GetComponentInParent<PlayerSittingController>().inPanel))
            {
                // Random.Range with ints excludes the upper bound, so with three positions this
                // yields 0, 1 or 2; an empty array gives 0 and the lookup below throws into the
                // catch.
                RandPosForGlasses = Random.Range(0, GlassesPositions.Length);
                TmpDrag.draggedObject = null;
                // making Sure that Glass On First Position
                other.GetComponent<BoxCollider2D>().isTrigger = false;
                other.GetComponent<Rigidbody2D>().simulated = false;
                other.gameObject.transform.position = GlassesPositions[RandPosForGlasses].transform.position;
                GlassesActivate(other.gameObject.name);
                other.GetComponent<Rigidbody2D>().simulated = true;
            }
            // Chaning Sprite For ToothBursh
            if (other.name == "ToothBursh")
            {
                // Swaps to the sprite held by the WashRoom instance and resizes to it; exit
                // restores NormalBursh.
                other.gameObject.GetComponent<Image>().sprite = WashRoom._instance.OppsoiteBursh;
                other.gameObject.GetComponent<Image>().SetNativeSize();
            }
            
        }
        catch (System.Exception ex)
        {
            // Only the message is printed; steps after the throwing line in this handler are
            // skipped.
            print(ex.Message);
        }
        
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        try
        {
            // Leaving with food stops the chewing, puts both lips back to Normal and stops the
            // eating sound, also when released food falls out with nothing dragged.
            if (other.tag == "CanEat" && TmpDrag.draggedObject != gameObject && (TmpDrag.draggedObject == null || TmpDrag.draggedObject.gameObject.tag == "CanEat") &&
                (!GetComponentInParent<PlayerSittingController>().inPanel))
            {

                // Freezes the chewing animation that entry turned on.
                other.GetComponent<Animator>().enabled = false;
                StopCoroutine("EatingAnim");
                // Resetting here covers an EatingAnim stopped while it was showing Eating.
                StandLips.sprite = Normal;
                SitLips.sprite = Normal;
                SoundManager.Instance.StopSound();
            }

            // Reseting Sprite Of tooth Burch when Not drag
            if (other.name == "ToothBursh")
            {
                other.gameObject.GetComponent<Image>().sprite = WashRoom._instance.NormalBursh;
                other.gameObject.GetComponent<Image>().SetNativeSize();
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
       
    }
    
    /// <summary>
    /// Maps the glasses object's name to a sprite index; several names share one, e.g. Monkey and
    /// Glasses2 both use Glasses[1]. An unmatched name only prints, and the images below are still
    /// enabled with whatever sprite they last had.
    /// </summary>
    void GlassesActivate(string GlassesName)
    {
        switch (GlassesName)
        {
            case "Glasses1":
                GlassesSit.sprite = Glasses[0];
                GlassesStand.sprite = Glasses[0];

                break;
            case "Glasses2":
                GlassesSit.sprite = Glasses[1];
                GlassesStand.sprite = Glasses[1];
                break;
            case "Glasses3":
                GlassesSit.sprite = Glasses[2];
                GlassesStand.sprite = Glasses[2];
                break;

            case "Glasses4":
                GlassesSit.sprite = Glasses[3];
                GlassesStand.sprite = Glasses[3];
                break;

            case "Glasses5":
                GlassesSit.sprite = Glasses[4];
                GlassesStand.sprite = Glasses[4];
                break;

            case "Glasses6":
                GlassesSit.sprite = Glasses[5];
                GlassesStand.sprite = Glasses[5];

                break;
            case "Monkey":
                GlassesSit.sprite = Glasses[1];
                GlassesStand.sprite = Glasses[1];
                break;
            case "LionMale_Spin":
                GlassesSit.sprite = Glasses[2];
                GlassesStand.sprite = Glasses[2];
                break;
            case "LionFemale":
                GlassesSit.sprite = Glasses[0];
                GlassesStand.sprite = Glasses[0];

                break;
            case "Chocni":
                GlassesSit.sprite = Glasses[0];
                GlassesStand.sprite = Glasses[0];
                break;
            case "Chocni4":
                GlassesSit.sprite = Glasses[0];
                GlassesStand.sprite = Glasses[0];

                break;

            case "Chocni2":
                GlassesSit.sprite = Glasses[1];
                GlassesStand.sprite = Glasses[1];

                break;
            case "Chocni3":
                GlassesSit.sprite = Glasses[1];
                GlassesStand.sprite = Glasses[1];
                break;
            default:
                print("Glasses Not Matched");
                break;
        }

        GlassesSit.enabled = true;
        GlassesStand.enabled = true;
        GlassesSit.SetNativeSize();
        GlassesStand.SetNativeSize();

    }

    /// <summary>
    /// Alternates the lips Eating, Normal, Eating, Normal, Eating, Normal with waits of 0.2, 0.2,
    /// 0.2, 0.2 and 0.1 seconds, about 0.9 seconds in all, and replays sound 14 after the first 0.2
    /// seconds; it always ends on Normal.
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
    /// Hides both glasses images without clearing their sprites; PlayerSittingController calls this
    /// when the character is dropped into the Baby panel, and a later GlassesActivate shows them
    /// again.
    /// </summary>
    public void DisableGlasses()
    {
        GlassesSit.enabled = false;
        GlassesStand.enabled = false;
    }
}
