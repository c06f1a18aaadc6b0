/*
 * Lets the player drag this card and resolves a drop only while the pointer is still over it (Acc
 * true). Resting on a SELL collider removes the card and plays the sell sound. Resting on another
 * Air card removes both and spawns Frost plus a particle effect. Start must run first, since it
 * finds ID on "Main Camera" and the "Стол" parent.
 */
using UnityEngine;

public class Air : MonoBehaviour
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
        // Each drag event snaps the card's centre to the pointer, so any grab offset is lost.
        transform.position = GetMousePosition ();
    }

    private Vector3 GetMousePosition () {
        Vector3 retval = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        // Forcing z to 0 keeps the card on the 2D plane whatever depth ScreenToWorldPoint returns.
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
            if(collision.gameObject.tag == "SELL") // SELL
            {
                Destroy(gameObject);
                Acc = false;
                ID.SellSFX();
            }
            
            if(collision.gameObject.tag == "Air") // FROST
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Destroy is deferred to the end of the frame, so Me.position is still valid here;
                // new objects become children of "Стол".
                Instantiate(ID.Frost, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bFrost =  true;
            }
        }
    }
}
