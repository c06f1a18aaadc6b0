/*
 * Fire card with six combine outcomes, chosen by the tag of the card it overlaps while hovered.
 * SELL destroys it and plays the sell sound without adding SecMoney. Fire makes Lava, Water makes
 * Steam, Stone makes Iron, Sand makes Glass, Clay makes Brick and Wood makes Coal. Every combine
 * consumes both cards and spawns the result and Particle_01 at the Fire card's position under
 * "Стол". All combines except Wood play the steam sound, and each sets its flag on ItemData.
 */
using UnityEngine;

public class Fire : MonoBehaviour
{
    public bool Acc;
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
        Me = transform;
        way_curs = GameObject.Find("Cursor").transform;
    }
    private void OnMouseDrag()
    {
        transform.position = GetMousePosition();
    }
    Vector3 GetMousePosition()
    {
        var pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
        return pos;
    }
    /// <summary>
    /// Hovering both shows the name label and arms the card; hover is the only gate on combining,
    /// so a card merely resting on another does nothing until the pointer is over it.
    /// </summary>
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
        // A held card touching several cards would match more than one tag in the same step, since
        // destruction is deferred; each branch clears Acc so only the first acts.
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Fire")
            {
                // With two Fire cards, a card's Acc is set only by hovering, so the hovered one
                // runs this branch and destroys the other, and the pair yields a single Lava.
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Lava, Me.position, Me.rotation, Canvas.transform);
                // Lava also sets Item[1], a separate slot from the Item[0] that Dirt results set.
                ID.Item[1] = true;
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bLava = true;
            }
            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Steam, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bSteam = true;
            }
            if (collision.gameObject.tag == "Stone")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Iron, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bIron = true;
            }
            if (collision.gameObject.tag == "Sand")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Glass, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bGlass = true;
            }
            // Clay held over Fire gives the same Brick, but with the stone sound instead of steam.
            if (collision.gameObject.tag == "Clay")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Brick, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.SteamSFX();
                ID.bBrick = true;
            }
            if (collision.gameObject.tag == "Wood")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                // Wood becomes Coal without SteamSFX, the one combine here that plays no sound.
                Instantiate(ID.Coal, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bCoal = true;
            }
        }

    }
}
