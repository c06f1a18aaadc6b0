/*
 * Lets the player drag a River item with the mouse and resolves what happens when it overlaps
 * tagged objects while the pointer is on it. Start fetches the shared ItemData from the object
 * named Main Camera and looks up the object that spawned items are parented to. Hovering shows the
 * name label and arms Acc. The trigger handler then sells the item, or merges it with a River or
 * an Iron into a new prefab and records the result on ItemData.
 */
using UnityEngine;

public class River : MonoBehaviour
{
    public bool Acc = false;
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
        Me = gameObject.transform;
        way_curs = GameObject.Find("Cursor").transform;
    }

    void OnMouseDrag()
    {
        transform.position = GetMousePosition();
    }

    Vector3 GetMousePosition()
    {
        var mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = 0;
        return mousePosition;
    }

    public void OnMouseOver()
    {
        TextName.gameObject.SetActive(true);
        // Acc is set again every frame the pointer stays on the collider, and every sale and merge
        // checks it.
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
                // Destroy completes only at the end of the frame, so the lines below still run;
                // clearing Acc keeps later overlaps in this step from acting.
                Acc = false;
                ID.SecMoney = ID.SecMoney + 0.3f;
                ID.SellSFX();
            }

            // Same-tag match means the partner also runs this handler, but only the hovered one has
            // Acc set, so a single Sea is spawned.
            if (collision.gameObject.tag == "River")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Sea, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSea = true;
            }

            if (collision.gameObject.tag == "Iron")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Gold, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bGold = true;
            }
        }
    }
}
