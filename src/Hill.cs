/*
 * Makes a draggable table item that acts only while the cursor is over it. Touching an object
 * tagged SELL sells it for 0.1. Touching another object tagged Hill merges the two: both are
 * destroyed, and ID.Mountain plus the Particle_01 effect spawn at this item's position, parented
 * under the Стол object. The merge also sets ID.bMountain.
 */
using UnityEngine;

public class Hill : MonoBehaviour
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
        // TextName is not assigned in Start, so it must be set on the prefab before the cursor can
        // hover this item.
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
                // Adds 0.1, so money of 3 becomes about 3.1, since float addition is not exact.
                ID.SecMoney += 0.1f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Hill")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Me still gives a valid position here, because Destroy is deferred until the end
                // of the frame.
                Instantiate(ID.Mountain, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bMountain = true;
            }
        }
    }
}
