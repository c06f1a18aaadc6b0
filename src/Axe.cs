/*
 * Lets the player drag this card and sells it on drop: while the pointer is over it (Acc true) and
 * it rests on a SELL collider, it is destroyed, adds 12 to ID.SecMoney and plays the sell sound.
 * Start fetches ID and Me, so it must run before any drop; TextName is not set here.
 */
using UnityEngine;

public class Axe : MonoBehaviour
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
        // OnMouseOver fires every frame the pointer stays on the collider, so Acc is reasserted
        // continuously.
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
                // Sale value 12, e.g. SecMoney 5 becomes 17.
                ID.SecMoney += 12f;
                ID.SellSFX();
            }
        }
    }
}
