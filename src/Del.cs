/*
 * Destroys its own object one second after Start, using a coroutine that waits one second of
 * scaled time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Del : MonoBehaviour
{
    private void Start() 
    {
        StartCoroutine(DelSec());
    }

    IEnumerator DelSec()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
}
