/*
 * Clay card that is dragged by the pointer and acts only while hovered. Selling it adds 0.2 to
 * SecMoney. Overlapping a Fire card consumes both cards and spawns a Brick with a particle effect
 * and the stone sound, and sets ItemData.bBrick.
 */
using UnityEngine;

public class Clay : MonoBehaviour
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
                // Sell example: with SecMoney at 1.0, one Clay sale brings it to 1.2.
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney += 0.2f;
                ID.SellSFX();
            }
            // Fire held over Clay also yields Brick, but with the steam sound; here the Clay is
            // the held card and plays StoneSFX.
            if (collision.gameObject.tag == "Fire")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Brick, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.StoneSFX();
                ID.bBrick = true;
            }
        }

    }
}
