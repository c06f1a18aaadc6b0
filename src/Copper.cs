/*
 * Copper card dragged with the pointer. While hovered, it sells for 8 SecMoney on a SELL card. On
 * a Board card it consumes both, spawns an Axe with a particle effect and sets ItemData.bAxe. A
 * Board held over Copper gives the same Axe, so the result does not depend on which of the two is
 * held.
 */
using UnityEngine;

public class Copper : MonoBehaviour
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
        // z is zeroed so the dragged card stays on the board plane rather than at the camera's
        // depth.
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
                // Example: SecMoney 2.5 becomes 10.5 after one Copper sale.
                ID.SecMoney += 8;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Board")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Axe, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bAxe = true;
            }
        }

    }
}
