/*
 * Handles a draggable Block card with three drop outcomes, checked only while the pointer is over
 * it (Acc true). On a SELL collider it is destroyed, adds 1 to ID.SecMoney and plays the sell
 * sound. On a Glass card both cards give way to a House, and on a Coal card both give way to a
 * Bake card. Each merge also spawns a particle effect and sets the unlock flag that CraftInfo
 * reads.
 */
using UnityEngine;

public class Block : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;

    public GameObject TextName;

    private void Start() 
    {
        ID = GameObject.Find("Main Camera").GetComponent<ItemData>();
     
        Canvas = GameObject.Find("Стол");
        
        Me = gameObject.GetComponent<Transform>();

        way_curs = GameObject.Find("Cursor").GetComponent<Transform>();
    }

    void OnMouseDrag()
    {
        transform.position = GetMousePosition ();
    }

    private Vector3 GetMousePosition () {
        Vector3 retval = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        retval.z = 0;
        return retval;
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
        if(Acc == true)
        {
            if(collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // Sale value 1, e.g. SecMoney 4.5 becomes 5.5.
                ID.SecMoney += 1f;
                ID.SellSFX();
            }

            if(collision.gameObject.tag == "Glass") // HOUSE
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // House appears where this Block was, with its rotation, as a child of "Стол";
                // bHouse then unlocks slot 31 in CraftInfo.
                Instantiate(ID.House, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bHouse =  true;
            }

            // If a Glass card and a Coal card both overlap in the same step, the first branch clears
            // Acc, so this one Block spawns only one of House and Bake.
            if(collision.gameObject.tag == "Coal") // BAKE
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // The Bake card is spawned the same way as House, and bBake unlocks slot 33 in
                // CraftInfo.
                Instantiate(ID.Bake, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBake =  true;
            }
        }
    }
}
