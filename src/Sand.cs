/*
 * Drag-and-drop Sand item whose trigger handler acts only while the pointer is over it. Selling
 * adds 0.3 to ItemData.SecMoney. Overlapping Fire yields Glass and overlapping Stone yields
 * Silicon; each merge consumes both objects, spawns a particle effect at this item's position and
 * sets the matching discovery flag.
 */
using UnityEngine;

public class Sand : MonoBehaviour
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
        // Input.mousePosition is in screen pixels; the main camera maps it to world space, and z
        // is zeroed so the item stays on the 2D plane.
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
                ID.SecMoney = ID.SecMoney + 0.3f;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Fire")
            {
                // The partner is destroyed here and this object on the next line; both removals
                // take effect at the end of the frame, after the spawns below.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Glass, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bGlass = true;
            }

            if (collision.gameObject.tag == "Stone")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // The Stone script also maps a Sand overlap to Silicon, so the result is the same
                // whichever of the two items is hovered.
                Instantiate(ID.Silicon, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bSilicon = true;
            }           
        }
    }
}
