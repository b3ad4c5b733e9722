using UnityEngine;

public class WallClock : MonoBehaviour
{
    public GameObject Mint;
    public GameObject Hour;
    bool isStart;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins the hands by a fixed amount each frame, so speed depends on frame rate; the minute
        // hand turns 2.5 times faster than the hour hand.
        if (isStart)
        {
            Mint.transform.Rotate(0, 0, -5);
            Hour.transform.Rotate(0, 0, -2);
        }
    }
    /// <summary>
    /// Each tap toggles both the spinning and the ticking sound.
    /// </summary>
    public void StartClock()
    {
        isStart = !isStart;
        if (isStart)
        {
            GetComponent<AudioSource>().Play();
        }
        else
        {
            GetComponent<AudioSource>().Stop();
        }
    }
}
