/*
 * Drag-and-drop Stone item, which has the most recipes among these items. While the pointer is
 * over it, the trigger handler sells it for 0.2 or combines it with Water, Fire, Sand, Brick or
 * Silicon into Sand, Iron, Silicon, Block or Tool respectively. Each merge destroys both objects,
 * spawns the result and a particle effect at this item's position under the shared parent, and
 * sets the matching flag on ItemData. The Fire and Sand merges also play the steam sound.
 */
using UnityEngine;

public class Stone : MonoBehaviour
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
        // Pixels from Input.mousePosition become world coordinates via Camera.main, and zeroing z
        // keeps the item on the 2D plane.
        var mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = 0;
        return mousePosition;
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
        // Acc is true only while the pointer is on this Stone, so resting on another item or on
        // the sell zone does nothing until the Stone is hovered.
        if (Acc)
        {
            // Independent ifs; each clears Acc, so when several tagged colliders report, only the
            // first destroys and spawns.
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney = ID.SecMoney + 0.2f;
                ID.SellSFX();
            }

            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // The result is parented to the Canvas object found in Start, at this Stone's
                // position and rotation.
                Instantiate(ID.Sand, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSand = true;
            }

            if (collision.gameObject.tag == "Fire")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Iron, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bIron = true;
            }

            // The Sand script's own handler also maps Stone to Silicon, so the same item results
            // whichever one is hovered.
            if (collision.gameObject.tag == "Sand")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Silicon, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bSilicon = true;
            }

            if (collision.gameObject.tag == "Brick")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Block, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBlock = true;
            }

            // The Silicon script's Stone case mirrors this one and also yields a Tool.
            if (collision.gameObject.tag == "Silicon")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Tool, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bTool = true;
            }
        }
    }
}
