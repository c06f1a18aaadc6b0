/*
 * Drag-and-drop Tool item. While the pointer is on it, touching the SELL zone adds 1 to
 * ItemData.SecMoney. Touching a Tree produces Wood and touching Wood produces a Board; in both
 * cases both objects are consumed and a particle effect spawns at this item's position.
 */
using UnityEngine;

public class Tool : MonoBehaviour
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
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // This adds exactly 1, unlike the fractional amounts the other items add.
                ID.SecMoney++;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Tree")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Wood, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bWood = true;
            }

            if (collision.gameObject.tag == "Wood")
            {
                Destroy(collision.gameObject);
                // Destroy is deferred to the end of the frame, so Me.position can still be read
                // for the spawns below.
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Board, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBoard = true;
            }
        }
    }
}
