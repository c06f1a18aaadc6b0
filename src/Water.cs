/*
 * Makes a Water element that can be dragged and combined. Acc is true only while the pointer
 * hovers it, so only the hovered instance reacts to overlaps. Dropping it on another element
 * consumes both, spawns the result plus a particle at this position, and sets that result's
 * discovered flag in ItemData.
 */
using UnityEngine;

public class Water : MonoBehaviour
{
    /// <summary>
    /// Gate for OnTriggerStay2D; it stops the second Water in a Water-on-Water pair from also
    /// spawning a Lake.
    /// </summary>
    public bool Acc;
    public ItemData ID;
    public Transform way_curs, Me;
    public GameObject Canvas, TextName;
    void Start()
    {
        // Requires an ItemData component on an object named Main Camera.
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
        // Zeroing z keeps the dragged element on the 2D plane instead of at the camera's depth.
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
            // Selling just removes the element; unlike Wood it adds no income.
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SellSFX();
            }

            // Destroy takes effect at the end of the frame, so Me.position is still readable for
            // the spawns below. Clearing Acc blocks a second combine in the same frame.
            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Lake, Me.position, Me.rotation, Canvas.transform);
                // Only the Lake result also marks an entry in Item.
                ID.Item[0] = true;
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bLake = true;
            }

            if (collision.gameObject.tag == "Dirt")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Sprout, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSprout = true;
            }

            if (collision.gameObject.tag == "Fire")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Steam, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                // Steam is the only Water result with its own sound.
                ID.SteamSFX();
                ID.bSteam = true;
            }

            if(collision.gameObject.tag == "Frost")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Ice, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bIce = true;
            }

            if(collision.gameObject.tag == "Sprout")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Tree, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bTree = true;
            }

            // Water on Lava yields Stone, and Water on Stone (next branch) yields Sand.
            if(collision.gameObject.tag == "Lava")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Stone, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bStone = true;
            }

            if(collision.gameObject.tag == "Stone")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Sand, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSand = true;
            }

            if(collision.gameObject.tag == "Cloud")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Rain, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bRain = true;
            }
        }
    }
}
