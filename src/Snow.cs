/*
 * Drag-and-drop Snow item with a single interaction: while the pointer is on it, overlapping the
 * SELL zone removes it, adds 0.7 to ItemData.SecMoney and plays the sale sound.
 */
using UnityEngine;

public class Snow : MonoBehaviour
{
    public bool Acc = false;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    public GameObject TextName;

    // Start is called before the first frame update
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
        var mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = 0;
        return mousePosition;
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
        // OnTriggerStay2D fires on every physics step while the objects overlap, so without this
        // hover check an item merely resting on the sell zone would be sold.
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney = ID.SecMoney + 0.7f;
                ID.SellSFX();
            }
        }
    }
}
