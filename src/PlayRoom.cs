/*
 * Drives the clickable props of a play room. Most handlers either cycle an Image through a sprite
 * array or toggle a pair of objects, an Animation or an AudioSource, and play a cue through
 * SoundManager. The car and the train keep ongoing state: CarClicked and StoperClicked set flags
 * that Update reads each frame to spin wheel objects, and the car's run is ended by delayed Invoke
 * calls. Each cycling prop keeps its own index field, so props advance independently. Most
 * handlers wrap their work in try/catch and only print the exception message, so a missing
 * reference stops that handler partway without touching the others.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayRoom : MonoBehaviour {

    public Sprite[] Stairs;
    public Image Stair;

    public Sprite[] Carpets;
    public Image Carpet;

    public Sprite[] Screens;
    public Image Tv;

    public Sprite[] Plants;
    public Image Flower;

    public GameObject DoorOpen;
    public GameObject DoorClose;

    public Sprite[] WallLights;
    public Image LeftLight;
    public Image RightLight;
    public Animation Horse;
    /// <summary>
    /// Indexed from zero, while NumbersClicked takes numbers from 1, so Number[0] answers to 1.
    /// </summary>
    public Animation[] Number;
    public Animation Radio;
    /// <summary>
    /// RadioClicked picks one of these at random on each start and needs at least one entry.
    /// </summary>
    public AudioClip[] poems;

    [Header("Car")]
    public Animation Car;
    public GameObject Tyre1, Tyre2;
    /// <summary>
    /// True between CarClicked and CarStop; while it is true, Update turns both tyres.
    /// </summary>
    private bool CarMoveTyre;
    public ParticleSystem Smoke;
    public AudioClip[] CarSounds;

    [Header("Train")]
    public Image LeverLeft;
    public Image LeverRight;
    public Image StoperLeft;
    public Image StoperRight;
    public Image GoLeft;
    public Image GoRight;
    public Animation Signal;
    public Animator Train;
    
    public GameObject[] TrainTyres;
    /// <summary>
    /// True while the train runs; StoperClicked sets it and also copies it into the train
    /// Animator's enabled flag.
    /// </summary>
    bool MoveTrainTyre;

    

    /// <summary>
    /// Each cycling index names the sprite the next click will show. _TempLightIndex and
    /// _TempLightIndex2 let the two wall lights walk the same WallLights array separately. randInd
    /// holds the last poem picked.
    /// </summary>
    private int _tempStairIndex, _tempCarpetIndex, _tempTvIndex, _tempFlowerIndex, _TempLightIndex, _TempLightIndex2, randInd;
    // Start is called before the first frame update
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        // Rotation is a fixed 5 degrees per frame, so speed follows frame rate: at 60 frames per
        // second that is 300 degrees a second.
        if (CarMoveTyre) {
            Tyre1.transform.Rotate(0, 0, -5);
            Tyre2.transform.Rotate(0, 0, -5);
        }
        if (MoveTrainTyre) {
            MoveTrainTyresFunction();
        }
    }
    //-------------------------------------Stair----------------------------------------
    public void StairClicked() {
        try {
            // The piano sound plays before the sprite lookup, so it still sounds when Stairs is
            // empty or null and the lookup throws.
            SoundManager.Instance.PlayPiano();
            // Show, then advance with wrap-around: with 3 sprites, successive clicks show 0, 1, 2,
            // 0. With an empty array Stairs[0] throws, the catch prints it and the index stays 0.
            Stair.sprite = Stairs[_tempStairIndex];
            if (_tempStairIndex < Stairs.Length - 1) {
                _tempStairIndex++;
            }
            else {
                _tempStairIndex = 0;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    //--------------------------Carpet--------------------------
    public void CarpetClicked() {
        try {
            SoundManager.Instance.playClick();
            Carpet.sprite = Carpets[_tempCarpetIndex];
            // Resizes the Image to the new sprite's own pixel size, so carpets of different shapes
            // are not stretched to the previous rect.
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
    public void TvClicked() {
        try {
            SoundManager.Instance.PlayObjectsSounds(25);
            Tv.sprite = Screens[_tempTvIndex];
            if (_tempTvIndex < Screens.Length - 1) {
                _tempTvIndex++;
            }
            else {
                _tempTvIndex = 0;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }

    //-------------------------------plant------------------
    public void PlantClicked() {
        try {
            SoundManager.Instance.playClick();
            Flower.sprite = Plants[_tempFlowerIndex];

            if (_tempFlowerIndex < Plants.Length - 1) {
                _tempFlowerIndex++;
            }
            else {
                _tempFlowerIndex = 0;
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    //-----------------Door-----------------
    public void DoorClicked() {
        try {
            SoundManager.Instance.PlayObjectsSounds(16);
            // activeInHierarchy is false whenever a parent is inactive; in that case the door
            // counts as closed and the open object is activated.
            if (DoorOpen.activeInHierarchy) {
                DoorOpen.SetActive(false);
                DoorClose.SetActive(true);
            }
            else {
                DoorOpen.SetActive(true);
                DoorClose.SetActive(false);
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }

    public void WallLightClicked(int _lig) {
        try {
            // 0 selects the left light; every other value, negatives included, selects the right
            // one.
            if (_lig == 0) {
                LeftLight.sprite = WallLights[_TempLightIndex];
                if (_TempLightIndex < WallLights.Length - 1) {
                    _TempLightIndex++;

                }
                else {
                    _TempLightIndex = 0;
                }
            }
            else {
                RightLight.sprite = WallLights[_TempLightIndex2];
                if (_TempLightIndex2 < WallLights.Length - 1) {
                    _TempLightIndex2++;
                }
                else {
                    _TempLightIndex2 = 0;
                }
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }

    public void HorseClicked() {
        try {
            if (Horse.isPlaying) {
                Horse.Stop();
                SoundManager.Instance.playClick();
            }
            else {
                Horse.Play();
                SoundManager.Instance.PlayObjectsSounds(26);

            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    public void RadioClicked() {
        try {
            if (Radio.isPlaying) {
                Radio.Stop();
                // Stopping the Animation does not stop its AudioSource, so the poem is stopped
                // separately before the object named "bg 1" resumes its audio.
                Radio.GetComponent<AudioSource>().Stop();
                // GameObject.Find matches only active objects by exact name. With no match it
                // returns null, and the NullReferenceException lands in the catch after the radio
                // has already stopped.
                GameObject.Find("bg 1").GetComponent<AudioSource>().Play();
            }
            else {
                Radio.Play();
                // The int overload of Random.Range excludes its upper bound, so with 4 poems
                // randInd is 0 to 3. With none it returns 0, and poems[0] throws after the
                // animation has started.
                randInd = Random.Range(0, poems.Length);
                Radio.GetComponent<AudioSource>().clip = poems[randInd];
                Radio.GetComponent<AudioSource>().Play();
                GameObject.Find("bg 1").GetComponent<AudioSource>().Stop();
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    /// <summary>
    /// Runs outside any try block, so a missing reference here throws to the caller. CarSounds
    /// needs two entries: index 0 now, and index 1 from SwitchCarSound.
    /// </summary>
    public void CarClicked() {
        Car.Play();
        CarMoveTyre = true;
        // Disabling the Button blocks further clicks until CarStop re-enables it, so a second run
        // cannot overlap the timed calls below.
        Car.GetComponent<Button>().enabled = false;
        Smoke.Play();
        Car.GetComponent<AudioSource>().Stop();
        Car.GetComponent<AudioSource>().clip = CarSounds[0];
        Car.GetComponent<AudioSource>().Play();
        // Invoke finds methods by name, so renaming SwitchCarSound or CarStop breaks these calls
        // at run time, not at compile time. The sound switches at 3.4 s and everything stops at 5
        // s.
        Invoke("SwitchCarSound", 3.4f);
        Invoke("CarStop", 5.0f);
    }
    private void CarStop() {
        CarMoveTyre = false;
        Smoke.Stop();
        Car.GetComponent<Button>().enabled = true;
        Car.Stop();
    }
    private void SwitchCarSound() {
        Car.GetComponent<AudioSource>().Stop();
        Car.GetComponent<AudioSource>().clip = CarSounds[1];
        Car.GetComponent<AudioSource>().Play();
    }

    public void NumbersClicked(int _num) {
        try {
            // _num is 1-based: 1 plays Number[0]. An out-of-range number throws here, so the
            // SoundManager call below is skipped.
            Number[_num - 1].Play();
            SoundManager.Instance.NumbersClicked(_num);
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    //----------------------------------Train------------------------------
    public void StoperClicked() {
        try {

            // The left stopper image's enabled flag is the stop state. Visible means stopped, so
            // this branch starts the train.
            if (StoperLeft.enabled) {
                StoperLeft.enabled = false;
                StoperRight.enabled = false;
                GoLeft.enabled = true;
                GoRight.enabled = true;
                MoveTrainTyre = true;
                // Enabling the Animator plays the train's motion; disabling it in the other branch
                // freezes the train where it is.
                Train.enabled = MoveTrainTyre;

                SoundManager.Instance.PlayObjectsSounds(27);
                Train.GetComponent<AudioSource>().Play();
            }
            else {
                StoperLeft.enabled = true;
                StoperRight.enabled = true;
                GoLeft.enabled = false;
                GoRight.enabled = false;
                MoveTrainTyre = false;
                Train.enabled = MoveTrainTyre;
                Train.GetComponent<AudioSource>().Stop();
            }

        } catch (System.Exception ex) {

            print(ex.Message);
        }
    }
    public void TrainControllerClciked() {
        try {
            // Lever images and stop state flip together on every lever click, because both
            // branches end by calling StoperClicked.
            if (LeverLeft.enabled) {
                LeverLeft.enabled = false;
                LeverRight.enabled = true;

                StoperClicked();
            }
            else {
                LeverLeft.enabled = true;
                LeverRight.enabled = false;

                StoperClicked();
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
    public void SignalClicked() {
        try {
            if (Signal.isPlaying) {
                Signal.Stop();
                Signal.GetComponent<AudioSource>().Stop();
            }
            else {
                Signal.Play();
                Signal.GetComponent<AudioSource>().Play();
            }
        } catch (System.Exception ex) {

            print(ex.Message);
        }
    }
    public void MoveTrainTyresFunction() {
        try {
            // Rechecks the flag, so a direct call while the train is stopped does nothing.
            if (MoveTrainTyre) {
                for (int i = 0; i < TrainTyres.Length; i++) {
                    TrainTyres[i].transform.Rotate(0, 0, -5);
                }
            }
        } catch (System.Exception ex) {
            print(ex.Message);
        }
    }
}
