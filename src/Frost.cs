/*
 * Frost card dragged with the pointer. While hovered, SELL adds only 0.1 to SecMoney, Water turns
 * the pair into Ice, and Cloud turns it into Snow. Each combine destroys both cards, spawns the
 * result and Particle_01 where the Frost card stood under the "Стол" object, and sets bIce or
 * bSnow on ItemData.
 */
using UnityEngine;

public class Frost : MonoBehaviour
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
        // Acc gates every branch and is cleared on mouse exit and in each branch, so a Frost card
        // left on a Water card does nothing once the pointer has left it.
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                ID.SecMoney += 0.1f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Water")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Ice, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bIce = true;
            }
            // Cloud held over Frost also gives Snow, so the order of the pair does not matter.
            if (collision.gameObject.tag == "Cloud")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Snow, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bSnow = true;
            }
        }

    }
}
