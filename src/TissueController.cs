using UnityEngine;
using UnityEngine.UI;

public class TissueController : MonoBehaviour
{
    public GameObject TissuePrefab;
    public Transform TissueMask;
    GameObject _tempTissue;
    int count;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Each tap adds one tissue, up to five per scene load, and plays the box sound only while
    /// under that limit.
    /// </summary>
    public void TissueBoxClicked()
    {
        if (count <5)
        {
            _tempTissue = Instantiate(TissuePrefab, TissueMask);
            // Places the new tissue at a fixed offset inside the mask parent.
            _tempTissue.transform.localPosition = new Vector3(0, -118, 0);
            GetComponent<AudioSource>().Play();
            count++;
        }
    }
}
