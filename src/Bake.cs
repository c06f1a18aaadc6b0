/*
 * Handles a draggable card that reacts only while the pointer is over it (Acc true). On a SELL
 * collider it is destroyed, adds 3 to ID.SecMoney and plays the sell sound. On an Iron-tagged card
 * both cards are removed and a Metal card with a particle effect takes their place. Start must run
 * first to find ID, Me and the "Стол" parent.
 */
using UnityEngine;

public class Bake : MonoBehaviour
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
                // Sale value 3, e.g. SecMoney 10 becomes 13.
                ID.SecMoney += 3f;
                ID.SellSFX();
            }

            // Destroy is deferred, so this card still exists after a sale; clearing Acc keeps an
            // overlap with both a SELL collider and an Iron card in one step from running both.
            if(collision.gameObject.tag == "Iron") // METAL
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Metal is spawned at this card's position and rotation under "Стол", then the
                // particle at the same spot. Setting bMetal unlocks slot 35 in CraftInfo on its
                // next Update.
                Instantiate(ID.Metal, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bMetal =  true;
            }

        }
    }
}
