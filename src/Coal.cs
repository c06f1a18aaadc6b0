/*
 * Coal card that follows the pointer while dragged. When hovered over a SELL card it adds 1.7 to
 * SecMoney and removes itself. When hovered over a Block card it consumes both and spawns Bake
 * with a particle effect, setting ItemData.bBake.
 */
using UnityEngine;

public class Coal : MonoBehaviour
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
        // Me caches this transform, and the combine branch spawns Bake at its position and
        // rotation.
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
        if (Acc)
        {
            if (collision.gameObject.tag == "SELL")
            {
                Destroy(gameObject);
                Acc = false;
                // SecMoney is a float: two Coal sales from 0 give 3.4, subject to float rounding.
                ID.SecMoney += 1.7f;
                ID.SellSFX();
            }
            if (collision.gameObject.tag == "Block")
            {
                Destroy(collision.gameObject);
                Destroy(gameObject);
                Acc = false;
                Instantiate(ID.Bake, Me.position, Me.rotation, Canvas.transform);
                Instantiate(ID.Particle_01, Me.position, Me.rotation, Canvas.transform);
                ID.bBake = true;
            }
        }

    }
}
