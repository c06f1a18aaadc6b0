/*
 * Shows the Craft object only while the pointer is over this object's collider.
 */
using UnityEngine;

public class CraftOn : MonoBehaviour
{
    public GameObject Craft;

    public void OnMouseOver()
    {
        Craft.SetActive(true);
    }

    public void OnMouseExit()
    {
        Craft.SetActive(false);
    }
}
