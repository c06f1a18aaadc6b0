/*
 * Drag-and-drop Tree item. While the pointer is on it, it sells for 0.2, or when it overlaps a
 * Tool, it is replaced by Wood and the Tool is removed as well.
 */
using UnityEngine;

public class Tree : MonoBehaviour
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
        // Screen pixels become world coordinates through Camera.main, and z is zeroed so the
        // dragged item stays on the 2D plane.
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
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                // Clearing Acc stops any other overlap reported in the same physics step from
                // acting, since Destroy only takes effect at the end of the frame.
                Acc = false;
                ID.SecMoney = ID.SecMoney + 0.2f;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Tool")
            {
                // The Tool is consumed as well; the Tool script's Tree case does the same, so
                // hovering either item produces Wood.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Wood, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bWood = true;
            }
        }
    }
}
