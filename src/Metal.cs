/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 3.5. Touching
 * Board destroys both objects and spawns ID.Pickaxe. Touching Energy destroys both and spawns
 * ID.Magnet. Each merge places Particle_01 at this item's position under the Стол object and sets
 * the matching flag on ItemData.
 */
using UnityEngine;

public class Metal : MonoBehaviour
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
        // TextName must be assigned on the prefab, because Start does not look it up.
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
                // Adds 3.5, so money of 1 becomes 4.5.
                ID.SecMoney += 3.5f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Board")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // The new item inherits this item's position and rotation and is parented under
                // the Стол object found in Start.
                Instantiate(ID.Pickaxe, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Pickaxe.
                ID.bPickaxe = true;
            }
            // Each collider has one tag, so this branch and the Board branch never both run in one
            // call.
            if (collision.gameObject.tag == "Energy")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Magnet, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Magnet.
                ID.bMagnet = true;
            }
        }
    }
}
