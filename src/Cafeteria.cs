/*
 * Drives the cafeteria scene's tap responses: a door animation, an oven door toggle with a
 * one-time item hint, a coffee machine flash, and a juicer. While the juicer runs, its juice image
 * shakes; when it is switched off, the next juice sprite is swapped in and the fruit in the jug is
 * hidden. Timed re-enabling goes through Invoke and the juicer loop through StartCoroutine, both
 * by method name, so those method names must stay as written. A PlayerPrefs flag keeps whether the
 * oven hint was already shown across sessions, and the first instance to start is kept in a static
 * field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Cafeteria : MonoBehaviour
{

    public Animation MainDoor;

    [Header("Oven")]
    public Image OvenLight;
    public Image OvenDooropen, OvenDoorClose;
    public Image OvenIndicator, OvenitemIndicator;

    [Header("Coffee Machine")]
    public Image CoffeeLayer;

    [Header("Juicer Machine")]
    public Animator JuicerBtn;
    public Image Juice;
    private bool juicerPlay;
    public Sprite[] DiffertJuice;
    public AudioSource JuicerSound;

    public static Cafeteria _instance;
    private int _tempjuice;
    private GameObject _Jug;
    private Rigidbody2D[] _fruit;

    // Start is called before the first frame update
    void Start()
    {
        // Creates the flag with 0 only when it is absent, so a value saved in an earlier session
        // survives; OvenBtnController reads 0 as "hint not shown yet".
        if (!PlayerPrefs.HasKey("IsFirstTimeClicked"))
        {
            PlayerPrefs.SetInt("IsFirstTimeClicked", 0);
        }

        // Only the first instance to start is stored; a later instance leaves the field pointing
        // at the earlier object.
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
        try
        {
            MainDoor.Play();
            // The child button stays disabled for two seconds, so taps during that time are
            // ignored; DoorBtnEnabled turns it back on.
            MainDoor.gameObject.GetComponentInChildren<Button>().enabled = false;
            Invoke("DoorBtnEnabled", 2f);
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    void DoorBtnEnabled()
    {
        MainDoor.gameObject.GetComponentInChildren<Button>().enabled = true;
    }

    public void OvenBtnController()
    {
        try
        {
            // Whether the closed-door image is enabled decides the current state; each branch sets
            // both door images so exactly one of them shows.
            if (OvenDoorClose.enabled)
            {
                OvenDoorClose.enabled = false;
                OvenDooropen.enabled = true;
                OvenLight.enabled = false;

                // The item hint appears only on the first opening ever: the flag goes from 0 to 1
                // and never returns to 0, so every later opening hides the hint.
                if (PlayerPrefs.GetInt("IsFirstTimeClicked") == 0)
                {
                    PlayerPrefs.SetInt("IsFirstTimeClicked", PlayerPrefs.GetInt("IsFirstTimeClicked") + 1);
                    OvenitemIndicator.gameObject.SetActive(true);
                }
                else
                {
                    OvenitemIndicator.gameObject.SetActive(false);
                }
            }
            else
            {
                OvenDoorClose.enabled = true;
                OvenDooropen.enabled = false;
                OvenitemIndicator.gameObject.SetActive(false);
            }
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    public void CoffeeMachineClicked()
    {
        try
        {
            // The button sits two levels above the layer image. It is disabled for one second, and
            // then CoffeeMachineBtnEnabled reverses both this step and the next.
            CoffeeLayer.transform.parent.transform.parent.GetComponent<Button>().enabled = false;
            CoffeeLayer.enabled = true;
            Invoke("CoffeeMachineBtnEnabled", 1f);
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    void CoffeeMachineBtnEnabled()
    {
        try
        {
            CoffeeLayer.transform.parent.transform.parent.GetComponent<Button>().enabled = true;
            CoffeeLayer.enabled = false;
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    public void JuicerBtnCliked()
    {
       try
        {
            // Each tap flips the flag, and the JuiceRotate loop reads the flag to know when to
            // finish. A tap that turns the juicer off only stops the sound; the coroutine then
            // ends on its own.
            juicerPlay = !juicerPlay;

            if (juicerPlay)
            {
                JuicerSound.Play();
                JuicerBtn.SetInteger("Click", 1);
                // Started by name, so a loop still in its wait from an earlier start is stopped
                // first and the juice index advances once.
                StopCoroutine("JuiceRotate");
                StartCoroutine("JuiceRotate");
            }
            else
            {
                // Animator integer "Click" is 1 for running and 2 for stopped.
                JuicerBtn.SetInteger("Click", 2);
                JuicerSound.Stop();
               
            }
        }
        catch (System.Exception e)
        {
            print(e.Message);
        }
    }

    IEnumerator JuiceRotate()
    {

        // Mirrors the juice image every 0.1 s, so one full shake takes 0.2 s. The flag is checked
        // only after both waits, so the loop can run up to 0.2 s after the juicer is switched off.
        while (juicerPlay)
        {
            Juice.transform.localScale = new Vector3(-1, 1, 1);
            yield return new WaitForSeconds(0.1f);
            Juice.transform.localScale = new Vector3(1, 1, 1);
            yield return new WaitForSeconds(0.1f);
        }

        Juice.transform.localScale = new Vector3(1, 1, 1);
        // Uses the index before it advances. With three sprites, successive stops show
        // DiffertJuice[0], [1], [2] and then [0] again.
        Juice.sprite = DiffertJuice[_tempjuice];

        _Jug = Juice.transform.parent.gameObject;
        print(_Jug.name);
        // Collects the active Rigidbody2D objects under the jug's parent object (the fruit that
        // JugColliderController attached there) and hides them all.
        _fruit = _Jug.GetComponentsInChildren<Rigidbody2D>();
        foreach (Rigidbody2D fruit in _fruit)
        {
            fruit.gameObject.SetActive(false);
        }

        // Wraps the index back to 0 after the last sprite.
        if (_tempjuice < DiffertJuice.Length - 1)
        {
            _tempjuice++;
        }
        else
        {
            _tempjuice = 0;

        }
      
    }
}
