using UnityEngine;
using UnityEngine.UI;

public class NewCharIcon : MonoBehaviour
{
	public GameObject ChildPanel;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

	/// <summary>
	/// Shows or hides the child panel on each click.
	/// </summary>
	public void CharIconClicked()
	{
		if (ChildPanel.activeInHierarchy)
		{
			ChildPanel.SetActive (false);
		
		}

		else
		{
			ChildPanel.SetActive (true);
		
		}
	}

}
