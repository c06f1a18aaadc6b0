/*
 * Cloud card dragged by the pointer that, while hovered, can be sold for 0.5 SecMoney or combined.
 * Overlapping a Water card consumes both and spawns Rain. Overlapping Frost consumes both and
 * spawns Snow, the same result Frost gives when it is the held card. Each combine spawns
 * Particle_01 at the Cloud's position under the "Стол" object and sets a flag on ItemData.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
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
    /// <summary>
    /// OnMouseOver runs every frame the pointer stays over the collider, so Acc is set again each
    /// frame; OnMouseExit clears it together with the label.
    /// </summary>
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
        // Trigger stay repeats each physics step and Destroy is deferred, so each branch clears
        // Acc to keep other contacts from firing before removal.
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney += 0.5f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Me is read after Destroy(gameObject) above, which works because the card is only
                // removed at the end of the frame.
                Instantiate(ID.Rain, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bRain = true;
            }
            if (collision.gameObject.tag == "Frost")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Snow, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSnow = true;
            }
        }

    }
}
