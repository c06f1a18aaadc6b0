/*
 * Drag-and-drop Silicon item. While it is hovered, touching the SELL zone adds 0.7 to
 * ItemData.SecMoney, and touching a Stone consumes both objects and spawns a Tool with a particle
 * effect at this item's position.
 */
using UnityEngine;

public class Silicon : MonoBehaviour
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
        // Screen pixels become world coordinates through Camera.main, and forcing z to 0 keeps the
        // dragged item on the same plane as the others.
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
                Acc = false;
                ID.SecMoney = ID.SecMoney + 0.7f;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Stone")
            {
                // The Stone script also turns a Silicon overlap into a Tool, so the outcome does
                // not depend on which item is hovered.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Tool, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bTool = true;
            }
        }
    }
}
