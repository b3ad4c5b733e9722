/*
 * Shows the attached Image at full opacity with a white tint three seconds after enabledMud is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class MudController : MonoBehaviour
{

    void Start()
    {

    }


    void Update()
    {

    }

    public void enabledMud()
    {
        Invoke("MudOn", 3f);
    }

    void MudOn()
    {
        GetComponent<Image>().enabled = true;
        GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    }
}
