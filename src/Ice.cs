/*
 * Makes a draggable item that acts on triggers only while it is hovered. Touching an object tagged
 * SELL sells it for 0.2. Touching an object tagged "//" destroys both objects and spawns ID.Ice
 * and Particle_01 at this item's position under the Стол object. Canvas must be found in Start, or
 * that spawn has no parent transform to read.
 */
using UnityEngine;

public class Ice : MonoBehaviour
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
                // Adds 0.2, so money of 1 becomes about 1.2.
                ID.SecMoney += 0.2f;
                ID.SellSFX();
            }
            // The branches are separate ifs, but each collider has only one tag, so at most one of
            // them matches per call.
            if (collision.gameObject.tag == "//")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // This path spawns the prefab and the effect only and sets no flag on ItemData.
                Instantiate(ID.Ice, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
            }
        }
    }
}
