/*
 * Handles taps in a music room and its painting section. The door handlers swap open and closed
 * objects, and the portrait and train handlers cycle sprites through their arrays. Other handlers
 * toggle animations or play numbered sounds and instruments. ChangeBrushColor recolours one of two
 * brush tips and picks a character sprite from the colour, leaving it transparent. The first
 * instance to run Start is stored in the static _Instance. Most handlers catch and print
 * exceptions, such as an index out of range.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicRoom : MonoBehaviour
{

    public GameObject leftOpen, leftClose, RightClose, RightOpen;
    public Image Org_Train;
    public Sprite[] Trains;
    public Image Org_Potrait;
    public Sprite[] Potraits;
    public Animation[] Number;
    public Animation DiscoLight;
    public Animation plant;
    public Animation Light;
    public Image Ray;
    public AudioSource[] MusicInstrument;

    /// <summary>
    /// These are the next indexes to show in Potraits and Trains. Both start at 0 and wrap around.
    /// </summary>
    private int _tempPotrait, _tempTrain;

    public static MusicRoom _Instance;

    [Header("Painting Section")]
    public Sprite[] Characters;
    public Sprite[] burshTip;
    public Image OrignalTip, OrignalTip2, orignalChar;
    /// <summary>
    /// Holds the Characters index chosen by the last ChangeBrushColor call. It starts at 0 and is
    /// kept when a colour has no mapping.
    /// </summary>
    private int _CharIndex;

    void Start()
    {
        // Only the first MusicRoom to run Start becomes _Instance; later ones leave it unchanged.
        if (_Instance == null)
        {
            _Instance = this;
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// _door 1 toggles the left door and 2 the right; any other value only plays the sound. The
    /// open object's active state decides the swap, so open and closed change places on each click.
    /// </summary>
    public void DoorClicked(int _door)
    {
        try
        {
            SoundManager.Instance.PlayObjectsSounds(16);

            switch (_door)
            {

                case 1:
                    if (leftOpen.activeInHierarchy)
                    {
                        leftOpen.SetActive(false);
                        leftClose.SetActive(true);
                    }
                    else
                    {
                        leftOpen.SetActive(true);
                        leftClose.SetActive(false);
                    }
                    break;
                case 2:
                    if (RightOpen.activeInHierarchy)
                    {
                        RightOpen.SetActive(false);
                        RightClose.SetActive(true);
                    }
                    else
                    {
                        RightOpen.SetActive(true);
                        RightClose.SetActive(false);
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

    public void PotraitClicked()
    {
        SoundManager.Instance.playClick();

        // The current sprite is shown first and the index advances afterwards. With three
        // portraits the shown indexes run 0, 1, 2 and then wrap back to 0.
        Org_Potrait.sprite = Potraits[_tempPotrait];
        if (_tempPotrait < Potraits.Length - 1)
        {

            _tempPotrait++;
        }
        else
        {

            _tempPotrait = 0;
        }
    }

    public void TrainClicked()
    {
        SoundManager.Instance.playClick();

        // Uses the same show-then-advance cycle as PotraitClicked.
        Org_Train.sprite = Trains[_tempTrain];
        if (_tempTrain < Trains.Length - 1)
        {

            _tempTrain++;
        }
        else
        {

            _tempTrain = 0;
        }
    }

    /// <summary>
    /// _num is 1-based, so 1 plays Number[0]. If the animation index throws, the sound call is
    /// skipped because control jumps to the catch.
    /// </summary>
    public void NumbersClicked(int _num)
    {
        try
        {

            Number[_num - 1].Play();
            SoundManager.Instance.NumbersClicked(_num);
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void DiscoLightClicked()
    {
        try
        {
            SoundManager.Instance.playClick();

            // A playing animation is stopped; otherwise it is started.
            if (DiscoLight.isPlaying)
            {
                DiscoLight.Stop();
            }
            else
            {
                DiscoLight.Play();
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void PlantClicked()
    {
        SoundManager.Instance.playClick();
        try
        {
            if (plant.isPlaying)
            {
                plant.Stop();
            }
            else
            {
                plant.Play();
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void LightClicked()
    {
        try
        {
            SoundManager.Instance.playClick();
            // Ray's enabled flag decides the toggle, not the animation state, so Light and Ray are
            // switched together.
            if (Ray.enabled)
            {
                Light.Stop();
                Ray.enabled = false;
            }
            else
            {
                Light.Play();
                Ray.enabled = true;
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void MusicItemsClicked(int _instrument)
    {
        try
        {
            // _instrument is a 0-based index into MusicInstrument.
            MusicInstrument[_instrument].Play();
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    public void ChangeBrushColor(int ColorNumber, int BrushNumber)
    {
        // BrushNumber picks which tip to recolour: 1 or 2. Any other value leaves both tips
        // unchanged, but both are still resized.
        if (BrushNumber == 1)
        {

            // ColorNumber indexes burshTip directly, so it must lie within that array.
            OrignalTip.sprite = burshTip[ColorNumber];
        }
        else if (BrushNumber == 2)
        {

            OrignalTip2.sprite = burshTip[ColorNumber];
        }

        // Both tips are resized on every call, whichever one received a new sprite.
        OrignalTip.SetNativeSize();
        OrignalTip2.SetNativeSize();

        int randomChar;

        // The int overload excludes the upper bound, so randomChar is 0, 1 or 2.
        randomChar = Random.Range(0, 3);

        // Maps a brush colour to a character index; colours 4 and 6 pick one of three at
        // random. Any other colour keeps the previous _CharIndex.
        switch (ColorNumber)
        {

            case 0:
                _CharIndex = 0;
                break;
            case 1:
                _CharIndex = 1;
                break;
            case 2:
                _CharIndex = 6;
                break;
            case 3:
                _CharIndex = 5;
                break;
            // For example, colour 4 with randomChar 1 selects Characters[8].
            case 4:

                if (randomChar == 0)
                {
                    _CharIndex = 10;
                }
                else if (randomChar == 1)
                {
                    _CharIndex = 8;
                }
                else if (randomChar == 2)
                {
                    _CharIndex = 4;
                }

                break;
            case 5:
                _CharIndex = 3;
                break;
            case 6:

                if (randomChar == 0)
                {
                    _CharIndex = 11;
                }
                else if (randomChar == 1)
                {
                    _CharIndex = 12;
                }
                else if (randomChar == 2)
                {
                    _CharIndex = 13;
                }

                break;
            case 7:
                _CharIndex = 1;
                break;

            default:
                break;
        }

        // Characters needs at least 14 sprites, because colour 6 can pick index 13. Alpha 0 leaves
        // the new character fully transparent.
        orignalChar.sprite = Characters[_CharIndex];
        orignalChar.SetNativeSize();
        orignalChar.color = new Color(1, 1, 1, 0);
    }

}
