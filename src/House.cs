/*
 * Makes a draggable table item that reacts to triggers only while the cursor hovers it. Touching
 * an object tagged SELL sells it for 2. Touching another object tagged House removes both houses
 * and spawns ID.City and the Particle_01 effect at this item's position under the Стол object.
 * That merge also sets ID.bCity.
 */
using UnityEngine;

public class House : MonoBehaviour
{
    public bool Acc;
    public ItemData ID;
    public Transform way_curs;
    public Transform Me;
    public GameObject Canvas;
    public GameObject TextName;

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
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        position.z = 0;
        return position;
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
        if (Acc == true)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // Worth 2, twenty times a Hill's 0.1.
                ID.SecMoney += 2;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "House")
            {
                // The other House is destroyed here, so its own handler need not run for the
                // merge.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.City, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Acc was cleared above, so later callbacks this frame cannot merge again before
                // the deferred destruction completes.
                ID.bCity = true;
            }
        }
    }
}
