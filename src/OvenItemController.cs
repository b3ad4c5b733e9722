/*
 * Bakes an item dropped into the oven. When an object tagged OvenItem enters this trigger while
 * the Cafeteria oven door image is enabled, it is released from dragging, frozen, and parented
 * inside the oven, and the oven light is turned on. After five seconds a coroutine swaps in the
 * baked sprite and turns the light off. It then re-enables physics with a solid collider and no
 * gravity, and moves the item back under the drag item parent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OvenItemController : MonoBehaviour
{
    public Sprite bakeItem;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "OvenItem")
        {
            if (Cafeteria._instance.OvenDooropen.enabled)
            {
                DragAndDropCaltalia.Instance.draggedObject = null;
                other.GetComponent<Rigidbody2D>().simulated = false;
                other.GetComponent<BoxCollider2D>().enabled = false;
                // Physics and the collider are disabled first, so the item holds its fixed local
                // position and cannot trigger again.
                other.gameObject.transform.parent = this.transform;
                other.gameObject.transform.localPosition = new Vector3(-33, 728, 0);
                Cafeteria._instance.OvenIndicator.gameObject.SetActive(false);
                Cafeteria._instance.OvenLight.enabled = true;
                // OvenBtnController is called once on entry and once more after baking.
                Cafeteria._instance.OvenBtnController();
                StartCoroutine("Baked", other.gameObject);
            }
        }
    }

    IEnumerator Baked(GameObject other)
    {
        yield return new WaitForSeconds(5);
        Cafeteria._instance.OvenLight.enabled = false;
        other.GetComponent<Image>().sprite = bakeItem;
        Cafeteria._instance.OvenBtnController();
        other.GetComponent<Rigidbody2D>().gravityScale = 0f;
        other.GetComponent<Rigidbody2D>().simulated = true;
        other.GetComponent<BoxCollider2D>().enabled = true;
        other.GetComponent<BoxCollider2D>().isTrigger = false;
        other.transform.parent = DragAndDropCaltalia.Instance.ItemParent.transform;
        other.transform.localPosition = new Vector3(-1096, 156, 0);
        transform.GetComponent<BoxCollider2D>().enabled = true;
    }
}
