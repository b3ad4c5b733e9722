/*
 * Runs a character-selection popup: clicking the animated icon swaps its sprite with its third
 * child's sprite, sets the Open or Close animator bool, and enables or disables the character
 * buttons. The three panels start hidden. Each activate method shows one panel, tweens it up with
 * iTween, and snaps the other two to fixed lower y positions. Closing tweens all three panels down
 * and deactivates them. Every toggle locks the icon's button until DefualtStateOfAnim runs 0.9 s
 * later, which clears both animator bools and unlocks it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChacterPopupController : MonoBehaviour {

	[Header("Cheracters Icon")]
	public Animator Icon;
	public GameObject ChildPanel;
	public GameObject AdultPanel;
	public GameObject ParentsPanel;

	public Button[] CharButtons;

	/// <summary>
	/// True means the popup is closed, so the next click opens it. The flag flips after every
	/// click.
	/// </summary>
	private bool Isopen=true;
	// Use this for initialization
	void Start () {

		ChildPanel.SetActive(false);

		AdultPanel.SetActive(false);

		ParentsPanel.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OpenSelectingOfCheracters(){

		if(Isopen){
			// The swap between the icon and its third child is symmetric, so the same three lines
			// run in both branches and each click flips the sprites back.
			Sprite old=Icon.GetComponent<Image>().sprite;
			Icon.GetComponent<Image>().sprite=Icon.transform.GetChild(2).GetComponent<Image>().sprite;
			Icon.transform.GetChild(2).GetComponent<Image>().sprite=old;
			Icon.SetBool("Open",true);

			ButtonControll(true);
		}

		// Isopen has not flipped yet, so exactly one of the two branches runs per call.
		if(!Isopen){
			Sprite old=Icon.GetComponent<Image>().sprite;
			Icon.GetComponent<Image>().sprite=Icon.transform.GetChild(2).GetComponent<Image>().sprite;
			Icon.transform.GetChild(2).GetComponent<Image>().sprite=old;
			Icon.SetBool("Close",true);
			DisableAllPanel();
		}

		Isopen=!Isopen;

		// Invoke finds the method by its string name, so renaming DefualtStateOfAnim breaks the
		// reset with no compile error.
		Invoke("DefualtStateOfAnim",0.9f);
		// Blocks further clicks until the reset delay ends, so a toggle cannot start during the
		// 0.9 s animation window.
		Icon.GetComponent<Button>().interactable=false;
		
	}

	void DefualtStateOfAnim(){

		Icon.SetBool("Open",false);
		Icon.SetBool("Close",false);
		Icon.GetComponent<Button>().interactable=true;
	}


	//--------------------------------------------------------


	public void ChildPanelActivate(){

		ChildPanel.SetActive(true);

		AdultPanel.SetActive(false);

		ParentsPanel.SetActive(false);

		// The shown panel tweens to y -3.9 at speed 2. The others jump to their lower resting
		// heights (-8.2 and -13.7) with no tween.
		iTween.MoveTo(ChildPanel,iTween.Hash("y",-3.9f,"speed",2,"EaseType",string.Empty,"LoopType",string.Empty,
		"oncomplete",string.Empty,"oncompletetarget",gameObject));
		AdultPanel.transform.position=new Vector3(AdultPanel.transform.position.x,-8.2f,AdultPanel.transform.position.z);
		ParentsPanel.transform.position=new Vector3(ParentsPanel.transform.position.x,-13.7f,ParentsPanel.transform.position.z);
	}

	public void AdultPanelActivate(){
		ChildPanel.SetActive(false);

		AdultPanel.SetActive(true);

		ParentsPanel.SetActive(false);

		iTween.MoveTo(AdultPanel,iTween.Hash("y",-3.5f,"speed",2,"EaseType",string.Empty,"LoopType",string.Empty,
		"oncomplete",string.Empty,"oncompletetarget",gameObject));

		// Child's resting height here is -7.2, unlike the -7.4 it tweens to when everything
		// closes.
		ChildPanel.transform.position=new Vector3(ChildPanel.transform.position.x,-7.2f,ChildPanel.transform.position.z);
		ParentsPanel.transform.position=new Vector3(ParentsPanel.transform.position.x,-13.7f,ParentsPanel.transform.position.z);

	}

public void ParentPanelActivate(){


		ChildPanel.SetActive(false);

		AdultPanel.SetActive(false);
		
		ParentsPanel.SetActive(true);
		iTween.MoveTo(ParentsPanel,iTween.Hash("y",-4.6f,"speed",2,"EaseType",string.Empty,"LoopType",string.Empty,
		"oncomplete",string.Empty,"oncompletetarget",gameObject));

		ChildPanel.transform.position=new Vector3(ChildPanel.transform.position.x,-7.2f,ChildPanel.transform.position.z);
		AdultPanel.transform.position=new Vector3(AdultPanel.transform.position.x,-8.2f,AdultPanel.transform.position.z);

}


void DisableAllPanel(){


	iTween.MoveTo(ChildPanel,iTween.Hash("y",-7.4f,"speed",2,"EaseType",string.Empty,"LoopType",string.Empty,
		"oncomplete",string.Empty,"oncompletetarget",gameObject));


		iTween.MoveTo(AdultPanel,iTween.Hash("y",-7.9f,"speed",2,"EaseType",string.Empty,"LoopType",string.Empty,
		"oncomplete",string.Empty,"oncompletetarget",gameObject));

		iTween.MoveTo(ParentsPanel,iTween.Hash("y",-8.4f,"speed",2,"EaseType",string.Empty,"LoopType",string.Empty,
		"oncomplete",string.Empty,"oncompletetarget",gameObject));

	ButtonControll(false);
		ChildPanel.SetActive(false);
		AdultPanel.SetActive(false);
		ParentsPanel.SetActive(false);

}


/// <summary>
/// Sets the Button component's enabled flag rather than interactable, so the buttons stop
/// responding without their disabled look.
/// </summary>
void ButtonControll(bool status ){

	for(int i=0; i<CharButtons.Length;i++){
		CharButtons[i].enabled=status;
	}

}

}
