/*
 * Handles clicks on playground props: each of three flower pots cycles through the Flowers
 * sprites, balloons play their animation, and the plane, Csa and swing, plus the water, each
 * toggle between playing and stopped. The pots keep separate indexes, so clicking one pot does not
 * advance the others. Every handler catches any exception and prints only its message.
 */
using UnityEngine;
using UnityEngine.UI;

public class Playground : MonoBehaviour
{
    public Animation[] Balloons;
    //0 => Yellow , 1 => Red , 2 => Pink , 3 => Purple , 4 => Blue
    public Animation WaterAnimation;
    public ParticleSystem[] WaterBubbles;

    [Header("Flowers Items")]
    public Sprite[] Flowers;

    /// <summary>
    /// All images in one pot get the same flower on each click.
    /// </summary>
    public Image[] Pot1;
    public Image[] Pot2;
    public Image[] Pot3;

    /// <summary>
    /// Next Flowers index for pots 1, 2 and 3; each starts at 0.
    /// </summary>
    private int _tempFlowerIndex, _tempFlowerIndex2, _tempFlowerIndex3;

    [Header("Swings Animation")]
    public Animation Csa;
    public Animation Swing;
    public Animation Plane;
    // Start is called before the first frame update
    void Start()
    {
        _tempFlowerIndex = _tempFlowerIndex2 = _tempFlowerIndex3 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The current index is shown first and then advanced, wrapping to 0 after the last sprite.
    /// With three flowers, clicks on pot 1 show Flowers[0], [1], [2], then [0] again.
    /// </summary>
    public void PotClicked(int _PotNumber)
    {
        try
        {
            SoundManager.Instance.playClick();
            switch (_PotNumber)
            {
                case 1:
                    for (int i = 0; i < Pot1.Length; i++)
                    {
                        Pot1[i].sprite = Flowers[_tempFlowerIndex];
                    }
                    // With no flowers the index stays 0, and any pot with images throws into the
                    // catch on its lookup.
                    if (_tempFlowerIndex < Flowers.Length - 1)
                    {
                        _tempFlowerIndex++;
                    }
                    else
                    {
                        _tempFlowerIndex = 0;
                    }
                    break;

                case 2:
                    for (int i = 0; i < Pot2.Length; i++)
                    {
                        Pot2[i].sprite = Flowers[_tempFlowerIndex2];
                    }
                    if (_tempFlowerIndex2 < Flowers.Length - 1)
                    {
                        _tempFlowerIndex2++;
                    }
                    else
                    {
                        _tempFlowerIndex2 = 0;
                    }
                    break;

                case 3:
                    for (int i = 0; i < Pot3.Length; i++)
                    {
                        Pot3[i].sprite = Flowers[_tempFlowerIndex3];
                    }
                    if (_tempFlowerIndex3 < Flowers.Length - 1)
                    {
                        _tempFlowerIndex3++;
                    }
                    else
                    {
                        _tempFlowerIndex3 = 0;
                    }
                    break;
                // Any other number changes no sprite but still plays the click and resizes all
                // pots below.
                default:

                    break;
            }
            // Each pot's images are resized over its own length.
            for (int i = 0; i < Pot1.Length; i++)
            {
                Pot1[i].SetNativeSize();
            }
            for (int i = 0; i < Pot2.Length; i++)
            {
                Pot2[i].SetNativeSize();
            }
            for (int i = 0; i < Pot3.Length; i++)
            {
                Pot3[i].SetNativeSize();
            }
        }
        catch(System.Exception ex)
        {
            print(ex.Message);
        }
        

    }
    //0 => Yellow , 1 => Red , 2 => Pink , 3 => Purple , 4 => Blue
    public void BalloonsClicked(int _balloon)
    {
        try
        {
            SoundManager.Instance.playClick();
            switch (_balloon)
            {
                case 0:
                    Balloons[_balloon].Play();
                    break;
                case 1:
                    Balloons[_balloon].Play();
                  
                    break;
                case 2:
                    Balloons[_balloon].Play();
                  
                    break;
                case 3:
                    Balloons[_balloon].Play();
                   
                    break;
                case 4:
                    Balloons[_balloon].Play();
                    
                    break;
                default:
                    print("Hahah There is Nothing Like a Perfect Developer....");
                    break;
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    /// <summary>
    /// Each name toggles on its Animation's own isPlaying and starts or stops the AudioSource on
    /// the same GameObject with it. Unlike the pot and balloon handlers, no click sound plays. An
    /// unmatched name only prints.
    /// </summary>
    public void SwingClicked(string SwingName)
    {
        try
        {
            switch (SwingName)
            {
                case "Plane":
                    if (Plane.isPlaying)
                    {
                        Plane.Stop();
                        Plane.GetComponent<AudioSource>().Stop();
                    }
                    else
                    {
                        Plane.Play();
                        Plane.GetComponent<AudioSource>().Play();
                    }
                    break;

                case "Csa":
                    if (Csa.isPlaying)
                    {
                        Csa.GetComponent<AudioSource>().Stop();
                        Csa.Stop();
                    }
                    else
                    {
                        Csa.Play();
                        Csa.GetComponent<AudioSource>().Play();
                    }
                    break;
                case "Swing":
                    if (Swing.isPlaying)
                    {
                        Swing.Stop();
                        Swing.GetComponent<AudioSource>().Stop();
                    }
                    else
                    {
                        Swing.GetComponent<AudioSource>().Play();
                        Swing.Play();
                    }
                    break;
                default:
                    print("Spelling Mistake");
                    break;
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }

    /// <summary>
    /// The particle systems follow WaterAnimation's state: if it is playing, all bubbles are
    /// stopped with it, otherwise all are started with it.
    /// </summary>
    public void waterClicked()
    {
        try
        {
            if (WaterAnimation.isPlaying)
            {
                WaterAnimation.Stop();
                for (int i = 0; i < WaterBubbles.Length; i++)
                {
                    WaterBubbles[i].Stop();
                }
            }
            else
            {
                WaterAnimation.Play();
                for (int i = 0; i < WaterBubbles.Length; i++)
                {
                    WaterBubbles[i].Play();
                }
            }
        }
        catch (System.Exception ex)
        {
            print(ex.Message);
        }
    }



}
