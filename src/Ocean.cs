/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 2. Touching
 * Energy destroys both objects and spawns ID.Life with the Particle_01 effect at this item's
 * position, parented under the Стол object, and sets ID.bLife. Start must find Main Camera, Стол
 * and Cursor, or it throws before the item is usable.
 */
using UnityEngine;

public class Ocean : MonoBehaviour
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
        Acc = true;
    }
    public void OnMouseExit()
    {
        // Acc is cleared before TextName is hidden, so the item stops reacting as soon as the
        // cursor leaves.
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
                // Adds 2, so money of 6 becomes 8.
                ID.SecMoney += 2;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Energy")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Me is this item's transform, so the new Life appears exactly where the Ocean
                // was.
                Instantiate(ID.Life, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Life.
                ID.bLife = true;
            }
        }
    }
}
