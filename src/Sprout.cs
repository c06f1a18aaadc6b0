/*
 * Drag-and-drop Sprout item. While the pointer is over it, the trigger handler sells it for 0.1,
 * turns it and a Water object into a Tree, or merges two Sprouts into a Bush. Each merge destroys
 * both objects, spawns the result and a particle effect under the shared parent at this item's
 * position, and sets the discovery flag on ItemData.
 */
using UnityEngine;

public class Sprout : MonoBehaviour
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
        // OnMouseOver runs every frame the pointer is on the collider, so Acc is set again and
        // again while hovering and is cleared on exit.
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
                ID.SecMoney = ID.SecMoney + 0.1f;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // The new Tree takes this Sprout's position and rotation, so it appears exactly
                // where the Sprout was.
                Instantiate(ID.Tree, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bTree = true;
            }

            // Two Sprouts touching both get this callback, but only the hovered one has Acc set, so
            // a single Bush is spawned.
            if (collision.gameObject.tag == "Sprout")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Bush, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBush = true;
            }
        }
    }
}
