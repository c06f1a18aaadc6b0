/*
 * Shows a label while the pointer is over this collider and moves it to the Cursor transform.
 */
using UnityEngine;

public class MouseOn : MonoBehaviour
{
    public GameObject Text;
    public Transform TextT, way_curs;
    public void OnMouseOver()
    {
        Text.SetActive(true);
        TextT.position = way_curs.position;
    }

    public void OnMouseExit()
    {
        Text.SetActive(false);
    }
}
