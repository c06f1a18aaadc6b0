/*
 * Glass card that follows the pointer while dragged. While hovered, it sells on a SELL card for
 * 0.4 SecMoney. Over a Block card it consumes both, spawns a House with a particle effect and sets
 * ItemData.bHouse.
 */
using UnityEngine;

public class Glass : MonoBehaviour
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
                // Example: three Glass sales from 0 add up to about 1.2, since 0.4 is not exact as
                // a float.
                ID.SecMoney += 0.4f;
                ID.SellSFX();
            }
            // Coal also consumes Block, giving Bake; the card being held decides which result
            // Block takes part in.
            if (collision.gameObject.tag == "Block")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.House, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bHouse = true;
            }
        }

    }
}
