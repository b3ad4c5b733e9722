using UnityEngine;
using UnityEngine.UI;

public class HeartClickedScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void HeartClicked(){

		// A missing "Coins" key reads as 0, so the first heart stores 1.
		PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") + 1 );
		print("you need To  UpdateTextBox Value");
		GameObject.Find("HeartBg").transform.GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("Coins").ToString();
		
		Destroy(gameObject);
	}
}
