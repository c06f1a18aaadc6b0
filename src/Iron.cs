/*
 * Makes a draggable item that, while the cursor is over it, resolves a trigger contact by the
 * other object's tag. SELL sells it for 0.3. River consumes both objects and yields ID.Gold. Bake
 * consumes both and yields ID.Metal. Each merge spawns Particle_01 at the same spot under the Стол
 * object and sets the matching flag on ItemData.
 */
using UnityEngine;

public class Iron : MonoBehaviour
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
        // Acc gates every action in OnTriggerStay2D, so merely resting on another object does
        // nothing until the cursor is over this item.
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
                // Adds 0.3, so money of 2 becomes about 2.3.
                ID.SecMoney += 0.3f;
                ID.SellSFX();
            }
            // The River and Bake checks are independent ifs, but a collider carries one tag, so
            // one call runs at most one branch.
            if (collision.gameObject.tag == "River")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Gold, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Gold on the shared ItemData; any code that reads it
                // sees it after this merge.
                ID.bGold = true;
            }
            if (collision.gameObject.tag == "Bake")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Metal, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Sets the unlock flag for Metal.
                ID.bMetal = true;
            }
        }
    }
}
