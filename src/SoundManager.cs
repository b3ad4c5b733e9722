/*
 * Plays the game's sounds through one AudioSource on a single object that survives scene loads and
 * is reached through the static Instance. A caller either asks for a random clip from a pool
 * (clicks, baby sounds, laughs), steps through the piano clips in order, picks a number clip, or
 * passes an integer code that PlayObjectsSounds maps to a named clip. Each call that plays a clip
 * replaces the source's clip and restarts it, so a new sound cuts off whatever was playing. Awake
 * sets Instance, but the AudioSource is fetched only in Start, so play calls must come after Start
 * has run.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioClip[] clickSound;
    public AudioClip[] PianoClickes;
    public AudioClip[] Numbers;
    public AudioClip[] BabySounds;
    public AudioClip[] BabyLaughing;
    /// <summary>
    /// The one AudioSource on this object, fetched in Start; every play method writes its clip and
    /// then calls Play on it.
    /// </summary>
    private AudioSource Controller;

    public AudioClip TelePhone;
    public AudioClip printer;
    public AudioClip Lamp;
    public AudioClip CoffeePour;
    public AudioClip flush;
    public AudioClip Cabin;
    public AudioClip Curtain;
    public AudioClip Door;
    public AudioClip Drink;
    public AudioClip Eat;
    public AudioClip VacumeCleaner;
    public AudioClip Token;
    public AudioClip SelectItem;
    public AudioClip paintingSound;
    public AudioClip TissueOut;
    public AudioClip TvClicked;
    public AudioClip Horse;
    public AudioClip trainHorn;
    public AudioClip Ouch;
    public AudioClip Toy;
    public AudioClip ToyFrog;
    public AudioClip WaterDropSound;
    public AudioClip BedToys;
    public AudioClip Celebration;
    int tempPianoIndex;
    int tempNumber;
    public static SoundManager Instance { get; private set; }
    /// <summary>
    /// Keeps the first SoundManager and destroys any later copy, such as one placed in a scene
    /// loaded afterwards, so Instance refers to the surviving object.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
    // Use this for initialization
    void Start()
    {
        Controller = GetComponent<AudioSource>();
    }
    void Update()
    {


    }

    public void playClick()
    {

      // Random.Range with ints excludes the upper bound, so with 4 clips the index is 0 to 3; an
      // empty array throws.
      int index= Random.Range(0,clickSound.Length);
       Controller.clip = clickSound[index];
       Controller.Play();
    }
    public void PlayPiano()
    {
          Controller.clip = PianoClickes[tempPianoIndex];
          Controller.Play();
        // The index advances after playing, so with 3 clips successive calls play 0, 1, 2, 0, 1.
        if (tempPianoIndex < PianoClickes.Length-1)
        {
            tempPianoIndex++;
        }
        else
        {
            tempPianoIndex = 0;
        }

    }
    public void NumbersClicked(int number)
    {
        // number is 1-based: NumbersClicked(1) plays Numbers[0]; 0 or a value above the array
        // length throws.
        Controller.clip = Numbers[number-1];
        Controller.Play();
    }
    public void PlayObjectsSounds(int ObjIndex)
    {
        // Callers fix the codes, for example WashRoom passes 16 for doors and 9 for the flush.
        // Codes with no case, such as 4, 6 or 17, fall to default, play nothing and leave the
        // current clip untouched.
        switch (ObjIndex)
        {
            case 1:
                Controller.clip = TelePhone;
                Controller.Play();
                break;
            case 2:
                 Controller.clip = Lamp;
                Controller.Play();
                break;
            case 3:
                Controller.clip = printer;
                Controller.Play();
                break;
            case 5:
                Controller.clip = CoffeePour;
                Controller.Play();
                break;
            case 9:
                Controller.clip = flush;
                Controller.Play();
                break;
            case 10:
                Controller.clip = Cabin;
                Controller.Play();
                break;
            case 13:
                Controller.clip = Curtain;
                Controller.Play();
                break;
            case 14:
                
                Controller.clip = Eat;
                Controller.Play();
                break;
            case 15:
                
                Controller.clip = Drink;
                Controller.Play();
                break;
            case 16:
                Controller.clip = Door;
                Controller.Play();
                break;
            case 20:
                Controller.clip = VacumeCleaner;
                Controller.Play();
                break;
            case 21:
                Controller.clip = Token;
                Controller.Play();
                break;
            case 22:
                Controller.clip = SelectItem;
                Controller.Play();
                break;
            case 23:
                Controller.clip = paintingSound;
                Controller.Play();
                break;
            case 24:
                Controller.clip = TissueOut;
                Controller.Play();
                break;
            case 25:
                Controller.clip = TvClicked;
                Controller.Play();
                break;
            case 26:
                Controller.clip =Horse;
                Controller.Play();
                break;
            case 27:
                Controller.clip = trainHorn;
                Controller.Play();
                break;
            case 28:
                Controller.clip =Ouch;
                Controller.Play();
                break;
            case 29:
                Controller.clip = Toy;
                Controller.Play();
                break;
            case 30:
                Controller.clip = ToyFrog;
                Controller.Play();
                break;
            case 31:
                Controller.clip = WaterDropSound;
                Controller.Play();
                break;
            case 32:
                Controller.clip = BedToys;
                Controller.Play();
                break;
            case 33:
                Controller.clip = Celebration;
                Controller.Play();
                break;
            
            default:
                break;
        }
    }
    public void PlayBabySounds()
    {
        tempNumber = Random.Range(0, BabySounds.Length);
        Controller.clip = BabySounds[tempNumber];
        Controller.Play();
    }
    public void PlayLaughSounds()
    {
        tempNumber = Random.Range(0, BabyLaughing.Length);
        Controller.clip = BabyLaughing[tempNumber];
        Controller.Play();
    }
    public void StopSound()
    {
        // Stops whichever sound is on the shared source, not one particular sound, and clears the
        // clip so a later Play without a new clip is silent.
        Controller.Stop();
        Controller.clip = null;
    }
}
