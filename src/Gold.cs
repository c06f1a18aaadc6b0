/*
 * Makes a table item that follows the mouse while dragged and can be sold. While the cursor is
 * over it, touching any object tagged SELL destroys it, adds 1 to the shared ItemData money and
 * plays the sell sound. Start must run first, because it fetches the ItemData component on Main
 * Camera that the trigger handler uses.
 */
using UnityEngine;

public class Gold : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    public GameObject TextName;

    void Start()
    {
        ID = GameObject.Find("Main Camera").GetComponent<ItemData>();
        Canvas = GameObject.Find("Стол");
        Me = gameObject.transform;
        way_curs = GameObject.Find("Cursor").transform;
    }
    void OnMouseDrag()
    {
        transform.position = GetMousePosition();
    }
    Vector3 GetMousePosition()
    {
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Z is forced to 0 so the dragged item stays on the 2D plane.
        position.z = 0;
        return position;
    }
    public void OnMouseOver()
    {
        TextName.gameObject.SetActive(true);
        Acc = true;
    }
    public void OnMouseExit()
    {
        Acc = false;
        TextName.gameObject.SetActive(false);
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (Acc == true)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                // Destroy only takes effect at the end of the frame, so clearing Acc stops more
                // trigger callbacks this frame from selling the item again.
                Acc = false;
                ID.SecMoney += 1;
                ID.SellSFX();
            }
        }
    }
}
