/*
 * Drives the bathroom scene's clickable props: doors, tub and basin taps, curtain, towel, toys,
 * flush and toilet paper. Each one toggles Image or GameObject visibility and asks
 * SoundManager.Instance to play a sound code. Timed resets run through Invoke by method name, and
 * the water effects run through coroutines that read shared flags. The static _instance lets
 * TowelCollider restore the towel stand when the dropped towel reaches it. Most handlers wrap
 * their body in try/catch and print the message, so a missing reference is logged instead of
 * ending the handler with an exception.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WashRoom : MonoBehaviour
{
    [Header("Tub Items")]
    public GameObject Partical;
    public Image TapWater;
    public Image TapWater2;
    bool WaterFlow;
    public Image CurtainOpen;
    public Image CurtainClose;

    [Header("Basin Items")]
    public Image BasinTapWater;
    public Image BasinTapWater2;
    public Image BasinWater;
    public Image BasinWater2;
    public Image TowelStand;
    public Image TowelStandEmpty;
    public GameObject Towel;
    [Header("Toilet Items")]
    public Image ToiletWater;
    public Image FlushLeverOn;
    public Image FlushLeverOff;
    public Image DoorL;
    public Image DoorR;
    public Image OpenDoorL;
    public Image OpenDoorR;
    public GameObject ToiletPaperPrefabs;
    public Transform ToiletPaperPosition;
    public BoxCollider2D ToiletSeatCollider;
    [Header("Other Items")]
    public Animation Vacuum;
    public Image Frog;
    public Image Frog1;
    public Image Duck;
    public Image Duck1;
    public Image Osworld;
    public Image Osworld1;
    public GameObject openDoor;
    public GameObject CloseDoor;
    public Sprite NormalBursh;
    public Sprite OppsoiteBursh;
    /// <summary>
    /// Set in Start only when it is still null; TowelCollider reads TowelStand and TowelStandEmpty
    /// through it.
    /// </summary>
    public static WashRoom _instance;
    /// <summary>
    /// waterOn/waterOff and water2_On/water2_Off are the direction flags read by the basin fade
    /// coroutines; after each tap click, exactly one flag of each pair is true.
    /// </summary>
    bool waterOn;
    bool waterOff;
    bool water2_On;
    bool water2_Off;
    /// <summary>
    /// The current alpha of each basin water image, changed in steps of 0.1.
    /// </summary>
    float _waterColor;
    float _waterColor2;
    GameObject _tempPaper;
    int Count;
    // Start is called before the first frame update
    void Start()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void MainDoorClicked()
    {
        try {
            SoundManager.Instance.PlayObjectsSounds(16);
            // Whether openDoor is active decides the current state, and the two door objects are
            // always set to opposite states.
            if (openDoor.activeInHierarchy)
            {
                openDoor.SetActive(false);
                CloseDoor.SetActive(true);
            }
            else
            {
                openDoor.SetActive(true);
                CloseDoor.SetActive(false);
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    public void VacuumClicked()
    {
        try {
            SoundManager.Instance.PlayObjectsSounds(20);
            Vacuum.Play();
            // While it is disabled, the child Button takes no clicks, so the vacuum cannot be
            // restarted until VacuumBtnEnabled runs 2 seconds later.
            Vacuum.GetComponentInChildren<Button>().enabled = false;
            Invoke("VacuumBtnEnabled", 2);
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    void VacuumBtnEnabled()
    {
        try {
            // StopSound stops whatever is on SoundManager's shared source, which may be a sound
            // started by another click within those 2 seconds.
            SoundManager.Instance.StopSound();
            Vacuum.GetComponentInChildren<Button>().enabled = true;
        } catch (System.Exception e) {

            print(e.Message);
        }
    }

    public void TowelClicked()
    {
        try {
            SoundManager.Instance.playClick();
            // Shows the empty stand and releases the towel; TowelCollider reverses this swap when
            // the towel enters its trigger.
            TowelStandEmpty.enabled = true;
            TowelStand.enabled = false;
            Towel.SetActive(true);
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    public void LotionClicked()
    {
        SoundManager.Instance.PlayObjectsSounds(31);
    }
    public void TubTapClicked()
    {
        try {
            if (WaterFlow)
            {
                WaterFlow = false;
                // Stopped by name, so a quick turn back on does not run a second loop beside it.
                StopCoroutine("WaterFlowAnimation");
                TapWater.enabled = false;
                TapWater2.enabled = false;
                Partical.SetActive(false);
                TapWater2.GetComponent<AudioSource>().Stop();
            }
            else
            {
                WaterFlow = true;
                StartCoroutine("WaterFlowAnimation");
                TapWater.enabled = true;
                TapWater2.enabled = true;
                Partical.SetActive(true);
                TapWater2.GetComponent<AudioSource>().Play();
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    IEnumerator WaterFlowAnimation()
    {
        // Alternates the two tap images every 0.2 seconds, giving a 0.4 second cycle.
        while (WaterFlow)
        {
            yield return new WaitForSeconds(0.2f);
            TapWater.enabled = false;
            TapWater2.enabled = true;
            yield return new WaitForSeconds(0.2f);
            TapWater.enabled = true;
            TapWater2.enabled = false;
        }
        // Reached only if WaterFlow becomes false while the coroutine is not stopped;
        // TubTapClicked stops the coroutine and hides the images itself.
        TapWater.enabled = false;
        TapWater2.enabled = false;
    }
    public void CurtainClicked()
    {
        try {
            SoundManager.Instance.PlayObjectsSounds(13);
            // Closing the curtain hides the spray; opening it restores the spray only if the tub
            // tap is running.
            if (CurtainOpen.enabled)
            {
                CurtainOpen.enabled = false;
                CurtainClose.enabled = true;
                Partical.SetActive(false);
            }
            else
            {
                CurtainOpen.enabled = true;
                CurtainClose.enabled = false;
                Partical.SetActive(WaterFlow);
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    public void BasinTapClicked(int _tempTap)
    {
        try {
            // _tempTap selects basin tap 1 or 2, and any other value does nothing. Whether the tap
            // image is enabled is the tap's on/off state.
            if (_tempTap == 1)
            {
                if (BasinTapWater.enabled)
                {
                    BasinTapWater.enabled = false;
                    waterOn = false;
                    waterOff = true;
                    StartCoroutine(BasinWaterFlowAnim());
                    BasinTapWater.GetComponent<AudioSource>().Stop();
                }
                else
                {
                    BasinTapWater.enabled = true;
                    waterOn = true;
                    waterOff = false;
                    StartCoroutine(BasinWaterFlowAnim());
                    BasinTapWater.GetComponent<AudioSource>().Play();
                }
            }
            else if (_tempTap == 2)
            {
                if (BasinTapWater2.enabled)
                {
                    BasinTapWater2.enabled = false;
                    BasinTapWater2.GetComponent<AudioSource>().Stop();
                    water2_On = false;
                    water2_Off = true;
                    StartCoroutine(BasinWater2FlowAnim());
                }
                else
                {
                    BasinTapWater2.enabled = true;
                    BasinTapWater2.GetComponent<AudioSource>().Play();
                    water2_On = true;
                    water2_Off = false;
                    StartCoroutine(BasinWater2FlowAnim());
                }
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    IEnumerator BasinWaterFlowAnim()
    {
        // Fades BasinWater in or out by 0.1 alpha every 0.2 seconds, taking about 2 seconds from
        // empty to full. The colour is written after each wait, so the alpha on screen trails
        // _waterColor by one step.
        while (waterOn && _waterColor < 1)
        {
            _waterColor += 0.1f;
            yield return new WaitForSeconds(0.2f);
            BasinWater.color = new Color(1, 1, 1, _waterColor);
        }
        while (waterOff && _waterColor > 0)
        {
            _waterColor -= 0.1f;
            yield return new WaitForSeconds(0.2f);
            BasinWater.color = new Color(1, 1, 1, _waterColor);
        }
    }
    /// <summary>
    /// Runs the same fade as BasinWaterFlowAnim for the second basin, using _waterColor2 and the
    /// water2 flags.
    /// </summary>
    IEnumerator BasinWater2FlowAnim()
    {
        while (water2_On && _waterColor2 < 1)
        {
            _waterColor2 += 0.1f;
            yield return new WaitForSeconds(0.2f);
            BasinWater2.color = new Color(1, 1, 1, _waterColor2);
        }
        while (water2_Off && _waterColor2 > 0)
        {
            _waterColor2 -= 0.1f;
            yield return new WaitForSeconds(0.2f);
            BasinWater2.color = new Color(1, 1, 1, _waterColor2);
        }
    }
    public void ToysClicked(int _tempToy)
    {
        try {
            // Codes 1 to 3 pick the frog, duck or Osworld; the duck and Osworld share sound code
            // 29, while the frog uses 30. Each one swaps to its alternate image and swaps back
            // after 1 second.
            if (_tempToy == 1)
            {
                SoundManager.Instance.PlayObjectsSounds(30);
                Frog.enabled = false;
                Frog1.enabled = true;
                Invoke("FrogEnabled", 1);
            }
            else if (_tempToy == 2)
            {
                SoundManager.Instance.PlayObjectsSounds(29);
                Duck.enabled = false;
                Duck1.enabled = true;
                Invoke("DuckEnabled", 1);
            }
            else if (_tempToy == 3)
            {
                SoundManager.Instance.PlayObjectsSounds(29);
                Osworld.enabled = false;
                Osworld1.enabled = true;
                Invoke("OsworldEnabled", 1);
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    void FrogEnabled()
    {
        Frog.enabled = true;
        Frog1.enabled = false;
    }
    void DuckEnabled()
    {
        Duck.enabled = true;
        Duck1.enabled = false;
    }
    void OsworldEnabled()
    {
        Osworld.enabled = true;
        Osworld1.enabled = false;
    }
    public void ToiletDoorClicked()
    {
        try {
            SoundManager.Instance.PlayObjectsSounds(16);
            // DoorL being enabled means the doors are closed; the toilet seat collider is active
            // only while the doors are open.
            if (DoorL.enabled)
            {
                DoorL.enabled = false;
                DoorR.enabled = false;
                OpenDoorL.enabled = true;
                OpenDoorR.enabled = true;
                ToiletSeatCollider.gameObject.SetActive(true);
            }
            else
            {
                DoorL.enabled = true;
                DoorR.enabled = true;
                OpenDoorL.enabled = false;
                OpenDoorR.enabled = false;
                ToiletSeatCollider.gameObject.SetActive(false);
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    public void Flush()
    {
        try {
            FlushLeverOff.enabled = false;
            FlushLeverOn.enabled = true;
            ToiletWater.enabled = true;
            SoundManager.Instance.PlayObjectsSounds(9);
            // The lever, water and sound start together, and FlushEnbaled puts the lever and water
            // back after 1 second; this string must match that method's name.
            Invoke("FlushEnbaled", 1);
        } catch (System.Exception e) {

            print(e.Message);
        }
    }
    void FlushEnbaled()
    {
        FlushLeverOff.enabled = true;
        FlushLeverOn.enabled = false;
        ToiletWater.enabled = false;
    }

    public void ToiletRollerClicked()
    {
        try {
            SoundManager.Instance.PlayObjectsSounds(24);
            // The tear sound plays on every click, but Count is never reset, so at most five
            // sheets spawn per WashRoom instance.
            if (Count < 5)
            {
                _tempPaper = Instantiate(ToiletPaperPrefabs, ToiletPaperPosition);
                _tempPaper.transform.localPosition = Vector3.zero;
                Count++;
            }
        } catch (System.Exception e) {

            print(e.Message);
        }
    }

}
