/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 0.6. Touching
 * another object tagged Rain merges the two into ID.Storm: both are destroyed, and Storm plus the
 * Particle_01 effect spawn at this item's position under the Стол object. The merge sets
 * ID.bStorm.
 */
using UnityEngine;

public class Rain : MonoBehaviour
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
        // Unity calls this each frame while the mouse button is held on the collider.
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
                // Adds 0.6, so money of 1 becomes about 1.6.
                ID.SecMoney += 0.6f;
                ID.SellSFX();
            }
            // The partner has the same tag as this item, so two Rain objects combine into one
            // Storm.
            if (collision.gameObject.tag == "Rain")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Storm, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Storm.
                ID.bStorm = true;
            }
        }
    }
}
