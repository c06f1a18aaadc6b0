/*
 * Makes a draggable item with no merges. While the cursor hovers it, touching an object tagged
 * SELL destroys it, adds 10 to the ItemData money and plays the sell sound. Start has to find Main
 * Camera, because ID is used without a null check.
 */
using UnityEngine;

public class Magnet : MonoBehaviour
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
        position.z = 0;
        return position;
    }
    public void OnMouseOver()
    {
        TextName.gameObject.SetActive(true);
        // Acc becomes true only while the cursor is over the collider, and OnMouseExit clears it
        // again.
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
                Acc = false;
                // Adds 10, so money of 5 becomes 15.
                ID.SecMoney += 10;
                ID.SellSFX();
            }
        }
    }
}
