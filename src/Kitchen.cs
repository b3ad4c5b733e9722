/*
 * Handles the kitchen scene's tap responses. These cover cabinet and fridge doors, cycling carpet,
 * plant and wall-picture sprites, starting and stopping toy animations, a timed car drive, and a
 * sink whose water and bubbles fade in and out. It also runs a milk machine and a bread slicer.
 * State lives in fields: per-slot sprite indexes, the tyre flag read by Update, and the sink flags
 * and shared alpha read by the fade coroutine. The first instance to start is exposed as Instance,
 * and FrigItemColliderController reads DoorOpen through it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Kitchen : MonoBehaviour
{

    public GameObject leftOpen, leftClose;
    public GameObject RightClose, RightOpen;

    public Sprite[] Carpets;
    public Image Carpet, Carpet2;

    public Sprite[] Plants;
    public Image Flower, Flower2;

    public Animation Horse;
    public Animation Toy;

    public GameObject BreadSlicePrefabs;
    public Transform BreadPosition;

    [HideInInspector]
    public GameObject _tempBreadSlice;

    [Header("Car")]
    public Animation Car;
    public GameObject Tyre1, Tyre2;
    bool CarMoveTyre;

    [Header("Sink Items")]
    public Image WaterFromTap;
    public Image SinkWater;
    public Image Bubbles;

    [Header("Wall Potrait")]
    public Image Pic;
    public Sprite[] _pics;

    [Header("Frig Items")]
    public Transform frigItemsContainer;
    public GameObject DoorOpen, DoorClose;


    [Header("Milk Maker")]
    public Image Falling, Falling_Colliding;
    public Image Cup;
    public Sprite EmptyCup, FullCup;

    public static Kitchen Instance;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first instance to start is stored.
        if (Instance == null)
        {
            Instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Turns each tyre 5 degrees per frame, so the speed depends on frame rate: at 60 frames
        // per second that is 300 degrees a second.
        if(CarMoveTyre)
        {
            Tyre1.transform.Rotate(0, 0, -5);
            Tyre2.transform.Rotate(0, 0, -5);
        }
    }

    // For Cabinet Door OPEN / CLOSE
    // Used In Editor
    public void DoorClicked(int _door)
    {
        try
        {
            SoundManager.Instance.PlayObjectsSounds(16);
            // 1 is the left cabinet and 2 the right; any other value only plays the door sound,
            // which is played before the switch.
            switch (_door)
            {
                case 1:

                    // Whether the open object is active decides the state; both objects are set
                    // each time so exactly one of them shows.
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
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    /// <summary>
    /// Next sprite index for each carpet slot, starting at 0.
    /// </summary>
    int _tempCarpetIndex, _tempCarpetIndex2;
    // For Carpet Change
    // Used In Editor
    public void CarpetClicked(int _tempCarpet)
    {
        try
        {

            SoundManager.Instance.playClick();



            if (_tempCarpet == 1)
            {

                // Shows the current index, then advances with wrap-around; with three sprites,
                // taps show 0, 1, 2, 0. SetNativeSize resizes the image to each sprite's own pixel
                // size.
                Carpet.sprite = Carpets[_tempCarpetIndex];
                Carpet.SetNativeSize();
                if (_tempCarpetIndex < Carpets.Length - 1)
                {

                    _tempCarpetIndex = _tempCarpetIndex + 1;
                }
                else
                    _tempCarpetIndex = 0;

            }
            else if (_tempCarpet == 2)
            {
                Carpet2.sprite = Carpets[_tempCarpetIndex2];

                Carpet2.SetNativeSize();

                if (_tempCarpetIndex2 < Carpets.Length - 1)
                {
                    _tempCarpetIndex2 = _tempCarpetIndex2 + 1;
                }
                else
                    _tempCarpetIndex2 = 0;
            }
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    /// <summary>
    /// Separate indexes per pot; unlike the carpets, plant images keep their size when the sprite
    /// changes.
    /// </summary>
    int _tempFlowerIndex, _tempFlowerIndex2;

    public void PlantClicked(int _tempPot)
    {
        try
        {
            SoundManager.Instance.playClick();

            if (_tempPot == 1)
            {
                Flower.sprite = Plants[_tempFlowerIndex];
                if (_tempFlowerIndex < Plants.Length - 1)
                {

                    _tempFlowerIndex = _tempFlowerIndex + 1;
                }
                else
                {
                    _tempFlowerIndex = 0;
                }


            }
            else if (_tempPot == 2)
            {
                Flower2.sprite = Plants[_tempFlowerIndex2];
                if (_tempFlowerIndex2 < Plants.Length - 1)
                {
                    _tempFlowerIndex2 = _tempFlowerIndex2 + 1;
                }
                else
                {
                    _tempFlowerIndex2 = 0;
                }
            }
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }



    // For Horse
    // Used In Editor
    public void HorseClicked()
    {
        try
        {
            // Toggles the horse animation; stopping plays the click sound and starting plays
            // object sound 26.
            if (Horse.isPlaying)
            {
                Horse.Stop();
                SoundManager.Instance.playClick();

            }
            else
            {
                Horse.Play();
                SoundManager.Instance.PlayObjectsSounds(26);
            }

        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    public void CarClicked()
    {
        Car.Play();
        CarMoveTyre = true;
        // The button stays off for five seconds while Update turns the tyres; CarStop clears the
        // flag, re-enables the button and stops the animation.
        Car.GetComponent<Button>().enabled = false;
        Invoke("CarStop", 5.0f);


    }

    void CarStop()
    {
        CarMoveTyre = false;
        Car.GetComponent<Button>().enabled = true;
        Car.Stop();
      

    }

    // For Toys
    // Used In Editor

    public void ToyClicked()
    {
        try
        {
            SoundManager.Instance.playClick();

            if (Toy.isPlaying)
            {
                Toy.Stop();
            }
            else
            {
                Toy.Play();
            }

        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    // For Water Sink Animation
    // Used in Editor
    // 1 to Play
    // 2 to Stop
    public void SinkController(int _IsOn)
    {
        try
        {
            // 1 turns the tap on and 2 turns it off; other values do nothing. The two flags are
            // always set opposite, so only the matching loop in WaterFallStart does work.
            if (_IsOn == 1)
            {
                _Start = true;
                _Stop = false;
                WaterFromTap.enabled = true;
                WaterFromTap.GetComponent<AudioSource>().Play();
                // Restarted for both values; stopping first means a fade already under way is
                // replaced rather than run alongside.
                StopCoroutine("WaterFallStart");
                StartCoroutine("WaterFallStart");
            }
            else if (_IsOn == 2)
            {
                _Start = false;
                _Stop = true;
                WaterFromTap.enabled = false;
                WaterFromTap.GetComponent<AudioSource>().Stop();
                StopCoroutine("WaterFallStart");
                StartCoroutine("WaterFallStart");
            }



        }
        catch (System.Exception e)
        {
            print(e.Message);
        }

    }



    bool _Start, _Stop;

    // Water Fall From Sink Start Coroutine
    IEnumerator WaterFallStart()
    {

        // Fades in by 0.1 every 0.1 s, so going from 0 to 1 takes about ten steps. The value is
        // raised before the wait but applied after it. The condition tests the colour last
        // applied, not waterLayerColor.
        while (_Start && SinkWater.color.a < 1)
        {
            waterLayerColor += 0.1f;
            yield return new WaitForSeconds(0.1f);
            SinkWater.color = new Color(1, 1, 1, waterLayerColor);
            Bubbles.color = new Color(1, 1, 1, waterLayerColor);

        }

        // Reverses the fade. Each tap stops the running fade before starting its own, so only one
        // changes the shared alpha value.
        while (_Stop && SinkWater.color.a > 0)
        {
            waterLayerColor -= 0.1f;
            yield return new WaitForSeconds(0.1f);
            SinkWater.color = new Color(1, 1, 1, waterLayerColor);
            Bubbles.color = new Color(1, 1, 1, waterLayerColor);
        }
    }

    /// <summary>
    /// Shared alpha starts at 0 and persists between taps, so turning the tap off at 0.5 fades out
    /// through 0.4, 0.3 and so on.
    /// </summary>
    float waterLayerColor;

    int _tempPicIndex;
    // For changing Wall Poster
    // Used in editor

    public void PicClicked()
    {
        try
        {
            SoundManager.Instance.playClick();
            // Cycles the wall picture the same way as the carpets: show the current index, then
            // advance and wrap.
            Pic.sprite = _pics[_tempPicIndex];

            if (_tempPicIndex < _pics.Length - 1)
            {
                _tempPicIndex = _tempPicIndex + 1;
            }
            else
            {
                _tempPicIndex = 0;
            }


        }
        catch (System.Exception e)
        {
            print(e.Message);
        }

    }


    BoxCollider2D[] bxc;
    Rigidbody2D[] rb;
    // For Frig Door
    // Used in Editor
    public void FrigDoorClicked()
    {
        try
        {
            // Gathered on every tap from the active objects under the container, so items added or
            // moved since the last tap are counted.
            bxc = frigItemsContainer.transform.GetComponentsInChildren<BoxCollider2D>();
            rb = frigItemsContainer.transform.GetComponentsInChildren<Rigidbody2D>();
            SoundManager.Instance.PlayObjectsSounds(16);
            if (DoorOpen.activeInHierarchy)
            {
                DoorOpen.SetActive(false);
                DoorClose.SetActive(true);
                // Closing disables the item colliders, zeroes gravity and stops motion so items
                // hold still. Opening re-enables only the colliders; an item gets gravity back
                // when DragOrPickUp sets its gravityScale to 1.
                foreach (BoxCollider2D bx in bxc)
                {
                    bx.enabled = false;

                }

                foreach (Rigidbody2D rg in rb)
                {
                    rg.gravityScale = 0;
                    rg.velocity = Vector2.zero;
                }


            }
            else
            {
                DoorOpen.SetActive(true);
                DoorClose.SetActive(false);
                foreach (BoxCollider2D bx in bxc)
                {
                    bx.enabled = true;

                }
            }


        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    // For Fridge Milk Maker
    // Used in editor

    public void MilkMachineClicked()
    {
        try
        {
            SoundManager.Instance.PlayObjectsSounds(5);

            Falling.enabled = true;
            Falling_Colliding.enabled = true;
            Falling.transform.parent.GetComponent<Button>().enabled = false;
            // The cup turns full at once, and the falling images show for 2.5 s. MachineOn then
            // hides them and re-enables the button, leaving the cup full.
            Cup.sprite = FullCup;
            Invoke("MachineOn", 2.5f);

        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    void MachineOn()
    {
        Falling.enabled = false;
        Falling_Colliding.enabled = false;
        Falling.transform.parent.GetComponent<Button>().enabled = true;

    }

    public void BreadClicked()
    {
        try
        {
            // Only one slice exists at a time. A new one is made when BreadPosition has no
            // children, so dragging the slice away, which reparents it under ItemParent, frees the
            // spot.
            if (BreadPosition.transform.childCount < 1)
            {
                _tempBreadSlice = Instantiate(BreadSlicePrefabs, BreadPosition);
                // Puts the new slice on the anchor's origin.
                _tempBreadSlice.transform.localPosition = Vector3.zero;
                SoundManager.Instance.PlayObjectsSounds(24);
            }
            else
            {
                print("Finish First Slice Than Make Other ");
            }
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }





    }

}
