/*
 * City card that tracks the pointer while dragged and shows TextName while hovered. Selling it on
 * a SELL card while hovered adds 3 to ItemData.SecMoney, destroys the card and plays the sell
 * sound; it has no combine branch.
 */
using UnityEngine;

public class City : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    /// <summary>
    /// TextName is not set in Start, so it must be assigned on the prefab or OnMouseOver throws.
    /// </summary>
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
                ID.SecMoney += 3;
                ID.SellSFX();
            }
        }

    }
}
