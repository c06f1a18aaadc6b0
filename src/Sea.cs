/*
 * Drag-and-drop Sea item that sells for 0.8 or combines with another Sea into an Ocean. Both
 * actions are gated by the hover flag Acc, which OnMouseOver sets and OnMouseExit clears.
 */
using UnityEngine;

public class Sea : MonoBehaviour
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
        // Runs every frame while the mouse button is held after pressing on this collider, so the
        // item follows the pointer.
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
        // TextName must be assigned on the prefab, because Start does not look it up.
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
                ID.SecMoney = ID.SecMoney + 0.8f;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Sea")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Ocean, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bOcean = true;
            }
        }
    }
}
