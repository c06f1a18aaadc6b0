/*
 * Dirt card that follows the pointer when dragged and acts on overlapping cards only while
 * hovered. Selling on a SELL card destroys it and plays the sell sound but adds nothing to
 * SecMoney. Dirt on Dirt makes a Hill, Dirt on Water makes a Sprout, and Dirt on Lake makes Clay.
 * Each combine consumes both cards, spawns Particle_01 and sets a flag on ItemData.
 */
using UnityEngine;

public class Dirt : MonoBehaviour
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
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SellSFX();

            }
            // The other Dirt card runs this same script, but its Acc is set only by hovering, so
            // the held card consumes the pair and one Hill is made.
            if (collision.gameObject.tag == "Dirt")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Hill, Me.position, Me.rotation, Canvas.transform);
                // Item[0] is also set by the Sprout branch, so either result marks the same slot;
                // ItemData must have at least one Item entry.
                ID.Item[0] = true;
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bHill = true;
            }
            if (collision.gameObject.tag == "Water")
            {

                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Sprout, Me.position, Me.rotation, Canvas.transform);
                ID.Item[0] = true;
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSprout = true;
            }
            if (collision.gameObject.tag == "Lake")
            {

                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Clay, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bClay = true;
            }

        }
    }
}
