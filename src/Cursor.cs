/*
 * Moves this object to the pointer's world position every frame; passing through a Vector2 drops z
 * to 0.
 */
using UnityEngine;

public class Cursor : MonoBehaviour
{
    void Update()
    {
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition); 
        transform.position = worldPosition;
    }
}
