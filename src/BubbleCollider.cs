/*
 * Lets a bubble be popped by a click. A mouse press whose ray hits this object's collider plays
 * its sound, swaps the visible mesh and then destroys the object. A bubble that no camera renders
 * any more is destroyed at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleCollider : MonoBehaviour
{
    private Ray ray;
    private RaycastHit hit;

    private Component[] renderer;

    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }

    void Start()
    {
        renderer = GetComponentsInChildren<MeshRenderer>();
    }

    IEnumerator BubbleBlow()
    {
        gameObject.audio.Play();
        while (gameObject.audio.isPlaying)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // Needs at least three MeshRenderers under the object. Index 1 is hidden and index 2 shown
        // once the sound ends.
        renderer[1].renderer.enabled = false;
        renderer[2].renderer.enabled = true;

        yield return new WaitForSeconds(0.2f);
        Destroy(gameObject);
    }

    void Update()
    {
        ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 5000))
        {
            if (hit.collider == gameObject.collider)
            {
                StartCoroutine("BubbleBlow");
            }
        }
    }
}
