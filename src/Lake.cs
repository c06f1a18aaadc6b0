/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 0.1. Touching
 * Dirt destroys both objects and makes ID.Clay. Touching another Lake combines the two lakes into
 * ID.River. Every merge spawns Particle_01 at this item's position under the Стол object and sets
 * a flag on ItemData.
 */
using UnityEngine;

public class Lake : MonoBehaviour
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
        // Unity calls this every frame while the mouse button is held on this collider, so the
        // item tracks the cursor.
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
                // Adds 0.1, so 4 becomes about 4.1.
                ID.SecMoney += 0.1f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Dirt")
            {
                // Both destroys are deferred until the end of the frame, so Me and the collision
                // object stay readable for the rest of this block.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Clay, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bClay = true;
            }
            // Here the partner has the same tag as this item, so two Lake objects merge into one
            // River.
            if (collision.gameObject.tag == "Lake")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.River, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for River.
                ID.bRiver = true;
            }
        }
    }
}
