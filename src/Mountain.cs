/*
 * Makes a draggable item that acts only while hovered. Touching SELL sells it for 0.5. Touching
 * Lava destroys both objects and spawns ID.Volcano. Touching Pickaxe destroys both and spawns
 * ID.Copper. Lava and Pickaxe handle the Mountain tag with the same results, so each pair merges
 * the same way whichever item is dragged.
 */
using UnityEngine;

public class Mountain : MonoBehaviour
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
        // The position comes from GetMousePosition, which converts the mouse position to world
        // space with z set to 0.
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
                // Adds 0.5, so money of 2 becomes 2.5.
                ID.SecMoney += 0.5f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Lava")
            {
                Destroy(collision.gameObject);
                // Clearing Acc right after the deferred Destroy stops another callback this frame
                // from repeating the merge.
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Volcano, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Volcano, the same flag Lava sets for this pair.
                ID.bVolcano = true;
            }
            if (collision.gameObject.tag == "Pickaxe")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Copper, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Copper, the same flag Pickaxe sets when Mountain is its
                // partner.
                ID.bCopper = true;
            }
        }
    }
}
