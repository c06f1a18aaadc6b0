/*
 * Board card that follows the pointer while dragged and, while hovered, shows its name label and
 * may act on a card it overlaps. Selling on a SELL card adds 3 to ItemData.SecMoney. Overlapping
 * Metal consumes both cards and spawns a Pickaxe, and overlapping Copper spawns an Axe, each with
 * a Particle_01 effect and a flag set on ItemData. Spawned cards are parented under the "Стол"
 * object found in Start.
 */
using UnityEngine;

public class Board : MonoBehaviour
{
    /// <summary>
    /// Set by OnMouseOver and cleared by OnMouseExit and by each acting branch, so only a hovered
    /// card runs the sell or combine branches.
    /// </summary>
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    public GameObject TextName;
    // Start is called before the first frame update
    void Start()
    {
        // Find returns null for a missing name, so Start throws unless the scene holds these named
        // objects.
        ID = GameObject.Find("Main Camera").GetComponent<ItemData>();
        Canvas = GameObject.Find("Стол");
        Me = transform;
        way_curs = GameObject.Find("Cursor").transform;
    }
    private void OnMouseDrag()
    {
        transform.position = GetMousePosition();
    }
    Vector3 GetMousePosition()
    {
        var pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
        return pos;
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
        // This runs every physics step while touching, and Destroy only takes effect after the
        // step, so each branch clears Acc to keep further contacts from acting again.
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney += 3;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Metal")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Pickaxe, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bPickaxe = true;
            }
            if (collision.gameObject.tag == "Copper")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Axe, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bAxe = true;
            }

        }

    }
}
