/*
 * Handles the clickable props of a sleeping room: a door, two cabinet doors, a carpet and a TV
 * that cycle sprites, a horse, three toys, two beds, three lamps and three Ghadday objects.
 * Cabinet state is tied to the items stored inside. Start disables their colliders, and each
 * cabinet open or close turns its side's colliders on or off through DoorItemColliderController.
 * GhaddaColor_10_percent and Ghadda_Off show and hide a faint Ghadday entry, using its Image alpha
 * to tell it from a fully shown one. Toggles read their state from which object or image is active
 * or enabled, not from separate flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class SleepingRoom : MonoBehaviour
{
    public GameObject DoorOpen;
    public GameObject DoorClose;
    public Sprite[] Carpets;
    public Image Carpet;
    public Sprite[] Screens;
    public Image Tv;
    public Animation Horse;
    public Animation Toy1; 
    public Animation Toy2; 
    public Animation Toy3;
    public Animation Bed1; 
    public Animation Bed2;
    public GameObject[] Ghadday;
    [Header("Cabinet Door")]
    public GameObject leftOpen;
    public GameObject leftClose;
    public GameObject RightClose;
    public GameObject RightOpen;
    public Transform ItemParent;
    [Header("Lamps")]
    public Image Lamp1Off; 
    public Image Lamp2Off; 
    public Image Lamp3Off; 
    public Image Lamp1ON; 
    public Image Lamp2ON; 
    public Image Lamp3ON;

    /// <summary>
    /// Static handle to the first instance whose Start runs; later instances leave it unchanged,
    /// and it is null until then.
    /// </summary>
    public static SleepingRoom _instance;


    /// <summary>
    /// Each index holds the next sprite to show; it starts at 0 and wraps back to 0 after the last
    /// sprite.
    /// </summary>
    private int _tempCarpetIndex, _tempTvIndex;
    /// <summary>
    /// Scratch array reused by DoorItemColliderController; only the latest call's result is kept.
    /// </summary>
    private BoxCollider2D[] _tempObj;
    
    // Start is called before the first frame update
    void Start()
    {
        if(_instance == null){
            _instance = this;
        }
        // Turns off the item colliders in both cabinets at startup; they return only when
        // CabinetDoorClicked opens a door.
        Init();
    }

    private void Init(){
        DoorItemColliderController(1, false);
        DoorItemColliderController(2, false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    //---------------Door------------------------
    public void DoorClicked()
    {
        try
        {
            SoundManager.Instance.PlayObjectsSounds(16);
            // State comes from DoorClose. When it is inactive in the hierarchy, which also happens
            // when a parent is inactive, the click closes the door.
            if(DoorClose.activeInHierarchy)
            {
                DoorClose.SetActive(false);
                DoorOpen.SetActive(true);
            }
            else
            {
                DoorClose.SetActive(true);
                DoorOpen.SetActive(false);
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }
    //--------------------------Carpet--------------------------
    public void CarpetClicked() {
        try {
            SoundManager.Instance.playClick();
            // An empty or null array throws here after only the click sound has played, and the
            // index stays where it was.
            Carpet.sprite = Carpets[_tempCarpetIndex];
            Carpet.SetNativeSize();
            if (_tempCarpetIndex < Carpets.Length - 1) {
                _tempCarpetIndex++;
            }
            else {
                _tempCarpetIndex = 0;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    public void TvClicked()
    {
        try
        {
            SoundManager.Instance.PlayObjectsSounds(25);
            // With 2 screens, successive clicks show 0, 1, 0, 1.
            Tv.sprite = Screens[_tempTvIndex];
            if (_tempTvIndex < Screens.Length - 1)
            {
                _tempTvIndex++;
            }
            else
            {
                _tempTvIndex = 0;
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void HorseClicked()
    {
        try
        {
            if (Horse.isPlaying)
            {
                SoundManager.Instance.playClick();
                Horse.Stop();
            }
            else
            {
                Horse.Play();
                SoundManager.Instance.PlayObjectsSounds(26);

            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void LampClicked(int _index){
        try
        {
            // The click sound plays for every index, even one the switch ignores.
            SoundManager.Instance.playClick();
            switch (_index)
            {
                case 1:
                            // Each lamp's Off image being enabled is its state. The On image is
                            // set opposite, so after each click exactly one of the pair shows.
                            if(Lamp1Off.enabled){
                            Lamp1Off.enabled = false;
                            Lamp1ON.enabled = true;
                            }else{
                            Lamp1Off.enabled = true;
                            Lamp1ON.enabled = false;
                            }
                    break;
                case 2:
                             if(Lamp2Off.enabled){
                            Lamp2Off.enabled = false;
                            Lamp2ON.enabled = true;
                            }else{
                            Lamp2Off.enabled = true;
                            Lamp2ON.enabled = false;
                            }
                    break;
                case 3:
                             if(Lamp3Off.enabled){
                            Lamp3Off.enabled = false;
                            Lamp3ON.enabled = true;
                            }else{
                            Lamp3Off.enabled = true;
                            Lamp3ON.enabled = false;
                            }
                            break;
                default:
                    break;
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void ToyClicked(int _toy) {
        try {
            // The sound plays before the switch, so an unknown toy number still makes it while no
            // animation changes.
            SoundManager.Instance.PlayObjectsSounds(32);
            switch (_toy) {
                case 1:
                    if (Toy1.isPlaying) {
                        Toy1.Stop();
                    }
                    else {
                        Toy1.Play();
                    }
                    break;
                case 2:
                    if (Toy2.isPlaying) {
                        Toy2.Stop();
                    }
                    else {
                        Toy2.Play();
                    }
                    break;
                    
                case 3:
                    if (Toy3.isPlaying) {
                        Toy3.Stop();
                    }
                    else {
                        Toy3.Play();
                    }
                    break;
                default:
                    break;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }

    public void BedClicked(int _bedNumber) {
        try {
            // Only 1 and 2 act. Each bed's AudioSource is started and stopped together with its
            // Animation, so sound and motion stay paired.
            if (_bedNumber == 1) {
                if (Bed1.isPlaying) {
                    Bed1.Stop();
                    Bed1.GetComponent<AudioSource>().Stop();
                }
                else {
                    Bed1.Play();
                    Bed1.GetComponent<AudioSource>().Play();
                }
            }
            else if (_bedNumber == 2){
                if (Bed2.isPlaying) {
                    Bed2.Stop();
                    Bed2.GetComponent<AudioSource>().Stop();
                }
                else {
                    Bed2.Play();
                    Bed2.GetComponent<AudioSource>().Play();
                }
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }

    public void CabinetDoorClicked(int _door) {
        try {
            SoundManager.Instance.PlayObjectsSounds(16);
            switch (_door) {
                case 1:
                    // Opening enables the colliders of that side's stored items and closing
                    // disables them, so their colliders follow the door.
                    if (leftOpen.activeInHierarchy) {
                        leftOpen.SetActive(false);
                        leftClose.SetActive(true);
                        DoorItemColliderController(1, false);
                    }
                    else {
                        leftOpen.SetActive(true);
                        leftClose.SetActive(false);
                        DoorItemColliderController(1, true);
                    }
                    break;
                case 2:
                    if (RightOpen.activeInHierarchy) {
                        RightOpen.SetActive(false);
                        RightClose.SetActive(true);
                        DoorItemColliderController(2, false);
                    }
                    else {
                        RightOpen.SetActive(true);
                        RightClose.SetActive(false);
                        DoorItemColliderController(2, true);
                    }
                    break;
                default:
                    break;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }

    public void DoorItemColliderController(int _index, bool _colliderOn) {
        switch (_index) {
            case 1:
                // Expects ItemParent's first child to hold the left container at child 0 and the
                // right one at child 1. GetChild throws if either is missing, and this method has
                // no try. Empty containers are skipped.
                if (ItemParent.transform.GetChild(0).transform.GetChild(0).transform.childCount > 0) {
                    // GetComponentsInChildren includes the container's own BoxCollider2D if it has
                    // one and, by default, skips inactive objects, so hidden items keep their old
                    // collider state.
                    _tempObj = ItemParent.transform.GetChild(0).transform.GetChild(0).transform.GetComponentsInChildren<BoxCollider2D>();
                    foreach (BoxCollider2D obj in _tempObj) {
                        obj.enabled = _colliderOn;
                    }
                }
                break;
            case 2:
                if (ItemParent.transform.GetChild(0).transform.GetChild(1).transform.childCount > 0) {
                    _tempObj = ItemParent.transform.GetChild(0).transform.GetChild(1).transform.GetComponentsInChildren<BoxCollider2D>();
                    foreach (BoxCollider2D obj in _tempObj) {
                        obj.enabled = _colliderOn;
                    }
                }
                break;

            default:
                break;
        }
    }

    public void GhaddaColor_10_percent(int _ghadda) {
        try {
            switch (_ghadda) {
                case 1:
                    // Only an inactive entry changes: it is tinted white at alpha 0.2 and shown.
                    // An entry already visible keeps its colour.
                    if (!Ghadday[0].activeInHierarchy) {
                        Ghadday[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                        Ghadday[0].SetActive(true);
                    }
                    break;
                case 2:
                    if (!Ghadday[1].activeInHierarchy) {
                        Ghadday[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                        Ghadday[1].SetActive(true);
                    }
                    break;
                case 3:
                    if (!Ghadday[2].activeInHierarchy) {
                        Ghadday[2].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                        Ghadday[2].SetActive(true);
                    }
                    break;
                default:
                    break;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    public void Ghadda_Off(int _ghadda) {
        try {
            switch (_ghadda) {
                case 1:
                    // Alpha below 1 marks the faint entry from GhaddaColor_10_percent, which is
                    // reset to full opacity and hidden; an entry at full alpha stays visible.
                    // Ghadday needs at least three entries, and a shorter array throws into the
                    // catch.
                    if (Ghadday[0].GetComponent<Image>().color.a < 1) {
                        Ghadday[0].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        Ghadday[0].SetActive(false);
                    }
                    break;
                case 2:
                    if (Ghadday[1].GetComponent<Image>().color.a < 1) {
                        Ghadday[1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        Ghadday[1].SetActive(false);
                    }
                    break;
                case 3:
                    if (Ghadday[2].GetComponent<Image>().color.a < 1) {
                        Ghadday[2].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        Ghadday[2].SetActive(false);
                    }
                    break;
                default:
                    break;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
}
