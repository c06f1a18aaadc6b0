/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 0.1. Touching
 * Water destroys both objects and spawns ID.Stone. Touching Mountain destroys both and spawns
 * ID.Volcano. The Mountain handler makes the same Volcano when Lava is the partner, so the result
 * does not depend on which one is dragged.
 */
using UnityEngine;

public class Lava : MonoBehaviour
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
        // While the mouse stays over the collider, this runs every frame, so Acc stays true as
        // long as the item is hovered.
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
                // Adds 0.1, so money of 0 becomes about 0.1.
                ID.SecMoney += 0.1f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Stone, Me.position, Me.rotation, Canvas.transform);
                // Every merge spawns Particle_01 at the same position as the new item.
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Stone.
                ID.bStone = true;
            }
            if (collision.gameObject.tag == "Mountain")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Mountain spawns the same prefab and sets the same flag in its Lava branch.
                Instantiate(ID.Volcano, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bVolcano = true;
            }
        }
    }
}
