/*
 * Shows the saved coin count and, in every scene except "LandScape_Spinner 1", scatters five heart
 * prefabs over preset slots; the home button loads the scene named in SceneName.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UiController : MonoBehaviour
{
    public string SceneName;
    public Text HeartNumber;
    public Transform[] HearthPositions;
    public GameObject heartPrefab;
    // Start is called before the first frame update
    void Start()
    {
         // Creates Coins with the value 0 on first run, so the text shows 0.
         if (PlayerPrefs.HasKey("Coins") == false)
        {
            PlayerPrefs.SetInt("Coins", 0);
        }
        HeartNumber.text = PlayerPrefs.GetInt("Coins").ToString();
        if (SceneManager.GetActiveScene().name != "LandScape_Spinner 1")
        {
            GenerateHearth();
        }
    }
    private void GenerateHearth()
    {
        // Each heart gets one slot out of a pair: Range(0, 2) gives 0 or 1, Range(2, 4) gives 2 or
        // 3, and so on, so HearthPositions needs 10 entries.
        int _tempPos1= Random.Range(0, 2);
        int _tempPos2= Random.Range(2, 4);
        int _tempPos3= Random.Range(4, 6);
        int _tempPos4= Random.Range(6, 8);
        int _tempPos5= Random.Range(8, 10);
        GameObject _heart1= Instantiate(heartPrefab, HearthPositions[_tempPos1]);
        // Setting localPosition to zero centres each heart on its slot.
        _heart1.transform.localPosition = Vector3.zero;
        GameObject _heart2 = Instantiate(heartPrefab, HearthPositions[_tempPos2]);
        _heart2.transform.localPosition = Vector3.zero;
        GameObject _heart3 = Instantiate(heartPrefab, HearthPositions[_tempPos3]);
        _heart3.transform.localPosition = Vector3.zero;
        GameObject _heart4 = Instantiate(heartPrefab, HearthPositions[_tempPos4]);
        _heart4.transform.localPosition = Vector3.zero;
        GameObject _heart5 = Instantiate(heartPrefab, HearthPositions[_tempPos5]);
        _heart5.transform.localPosition = Vector3.zero;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    public void HomeBtnClicked()
    {
        SceneManager.LoadScene(SceneName);
    }
}
