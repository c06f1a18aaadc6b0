/*
 * Makes a Wood element that can be dragged and combined; it works like Water while hovered, with
 * its own recipes and a selling reward.
 */
using UnityEngine;

public class Wood : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs, Me;
    public GameObject Canvas,TextName;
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
        Vector3 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        vec.z = 0;
        return vec;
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
    void OnTriggerStay2D(Collider2D collision)
    {
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // Selling adds permanent income of 1.5 per second. For example, SecMoney 2 becomes
                // 3.5, so Profit then adds 0.35 each tick.
                ID.SecMoney = ID.SecMoney + 1.5f;
                ID.SellSFX();
            }

            // Fire is consumed and turns this Wood into Coal.
            if(collision.gameObject.tag == "Fire")
            {
                Destroy(collision.gameObject);
                Destroy(this.gameObject);
                Acc = false;
                Instantiate(ID.Coal, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bCoal = true;
            }

            // The Tool is consumed as well, not kept, when making a Board.
            if(collision.gameObject.tag == "Tool")
            {
                Destroy(collision.gameObject);
                Destroy(this.gameObject);
                Acc = false;
                Instantiate(ID.Board, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBoard = true;
            }
        }
    }
}
