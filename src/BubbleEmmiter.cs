/*
 * Spawns copies of a template bubble endlessly at random intervals and positions. Each copy gets a
 * random smaller size, an upward push and a steady upward force, a 60×60 collider, and a
 * BubbleCollider so it can be popped and is removed off-screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleEmmiter : MonoBehaviour
{
    public GameObject bubble;

    private Vector3 startPosition;
    private Vector3 newPosition;

    private float randSize;

    void Start()
    {
        startPosition = bubble.transform.position;
        StartCoroutine("BubbleInstance");
    }

    IEnumerator BubbleInstance()
    {
        System.Random r = new System.Random();

        while (true)
        {
            // Next's upper bound is exclusive, so waits are 0, 1 or 2 whole seconds, x offsets run
            // 0 to 299 and z offsets 0 to 39 toward the viewer.
            yield return new WaitForSeconds(r.Next(0, 3));
            newPosition = new Vector3(startPosition.x + r.Next(0, 300), startPosition.y, startPosition.z - r.Next(0, 40));

            var newBubble = Instantiate(bubble, newPosition, bubble.transform.rotation) as GameObject;
            randSize = r.Next(0, 4);
            // randSize is a float, so the division is not truncated: a value of 3 turns a template
            // scale of 1 into 0.7 in x and y.
            newBubble.transform.localScale -= new Vector3(randSize/10, randSize/10, 0);
            newBubble.AddComponent<Rigidbody>();
            newBubble.transform.rigidbody.AddForce(0, r.Next(1000, 2000), 0);
            newBubble.AddComponent<ConstantForce>();
            newBubble.constantForce.force = new Vector3(0, 10, 0);
            newBubble.AddComponent<BoxCollider>();
            newBubble.GetComponent<BoxCollider>().size = new Vector3(60, 60, 0);
            newBubble.AddComponent<BubbleCollider>();
        }
    }
}
