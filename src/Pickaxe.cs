/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 7. Touching
 * Mountain destroys both objects and spawns ID.Copper with the Particle_01 effect at this item's
 * position under the Стол object, then sets ID.bCopper. The Mountain handler gives the same result
 * for the reverse pairing.
 */
using UnityEngine;

public class Pickaxe : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    public GameObject TextName;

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
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        position.z = 0;
        return position;
    }
    public void OnMouseOver()
    {
        TextName.gameObject.SetActive(true);
        // Acc stays true while the mouse stays over the collider, so merging can happen as soon as
        // the overlap starts.
        Acc = true;
    }
    public void OnMouseExit()
    {
        Acc = false;
        TextName.gameObject.SetActive(false);
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (Acc == true)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // Adds 7, so money of 3 becomes 10.
                ID.SecMoney += 7;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Mountain")
            {
                // The Mountain is destroyed here along with this item, so only one Copper spawns
                // from this handler.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Copper, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Copper.
                ID.bCopper = true;
            }
        }
    }
}
