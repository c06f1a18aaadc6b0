/*
 * Bush card that follows the pointer while dragged and shows its name label while hovered. Its
 * only action is selling: while hovered over a SELL card it destroys itself, adds 0.5 to
 * ItemData.SecMoney and plays the sell sound.
 */
using UnityEngine;

public class Bush : MonoBehaviour
{
    public bool Acc;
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
        Me = transform;
        way_curs = GameObject.Find("Cursor").transform;
    }
    private void OnMouseDrag()
    {
        transform.position = GetMousePosition();
    }
    Vector3 GetMousePosition()
    {
        // ScreenToWorldPoint with the pointer's zero depth yields a point at the camera's depth,
        // so z is reset to 0 to keep the card on the board plane.
        var pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
        return pos;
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
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney += 0.5f;
                ID.SellSFX();
            }
        }

    }
}
