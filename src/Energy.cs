/*
 * Energy card moved by dragging that, while hovered, sells for 5 SecMoney or combines with the
 * card it overlaps. On an Ocean card it consumes both and spawns Life; on a Metal card it spawns
 * Magnet. Results appear at the Energy card's position with a Particle_01 effect, parented under
 * the "Стол" object, and set the matching ItemData flag.
 */
using UnityEngine;

public class Energy : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    public GameObject TextName;
    // Start is called before the first frame update
    void Start()
    {
        // Camera.main and this lookup are separate: the first needs a camera tagged MainCamera,
        // the second an object with this exact name holding ItemData.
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
        // The combine branches are not exclusive and Destroy is deferred, so each branch clears
        // Acc to keep overlapping contacts from each firing in one step.
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // Sale example: SecMoney 0.7 becomes 5.7.
                ID.SecMoney += 5;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Ocean")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Life, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bLife = true;
            }
            // Board also consumes Metal but gives a Pickaxe; the held card decides the result.
            if (collision.gameObject.tag == "Metal")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Magnet, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bMagnet = true;
            }
        }

    }
}
