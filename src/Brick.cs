/*
 * Brick card that moves with the pointer while dragged and is armed while hovered. When armed, it
 * sells on a SELL card for 0.5 SecMoney. Over a Stone card it consumes both cards and spawns a
 * Block with a particle effect, setting ItemData.bBlock. The card whose Acc is set is the one that
 * acts, so the held Brick destroys the Stone.
 */
using UnityEngine;

public class Brick : MonoBehaviour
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
                ID.SecMoney += 0.5f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Stone")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Destroy waits until the end of the frame, so Me.position is still valid after
                // this card was destroyed above, and the Block appears where the Brick was.
                Instantiate(ID.Block, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBlock = true;
            }
        }

    }
}
