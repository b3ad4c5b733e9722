/*
 * While the cursor is over this object's collider, Unity calls OnMouseOver every frame, and each
 * call spawns a Prefab under PrefabsParent at the cursor's world x,y with z 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class PracticePainting : MonoBehaviour {

	public List<GameObject> objects ;
	public GameObject Prefab;
	public Transform PrefabsParent;
	private Vector3 position;
	

	// Use this for initialization
	void Start () {
		 // Replaces any list assigned in the inspector.
		 objects = new List<GameObject>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseOver()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		position = new Vector3(ray.origin.x,ray.origin.y,0);
		objects.Add(Instantiate(Prefab , position , transform.rotation ,PrefabsParent));

		// Checked after adding, so on the 101st spawn the oldest is destroyed, keeping 100.
		if(objects.Count > 100){
			Destroy(objects[0]);
			objects.RemoveAt(0);
		}
		print(" List Element : "+objects.Count );
	    Debug.Log("Mouse is over Mouse is over GameObject.");
   }

}
