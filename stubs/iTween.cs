// Stand-in for iTween (not iTween itself): MoveTo and ValueTo over game time, with the callbacks
// sent by SendMessage.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInCubic }

    Hashtable args;
    bool move, begun, cubic;
    Vector3 fromPosition, toPosition;
    float from, to, time, delay, elapsed;

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, true); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, false); }

    static void Launch(GameObject target, Hashtable args, bool move)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.move = move;
        tween.time = args.ContainsKey("time") ? (float)args["time"] : 1f;
        tween.delay = args.ContainsKey("delay") ? (float)args["delay"] : 0f;
        // Any easetype key gives a cubic ease-in whatever its value, and no key gives linear
        // motion. iTween itself reads the value and defaults to easeOutExpo.
        tween.cubic = args.ContainsKey("easetype");
        if (move) tween.toPosition = (Vector3)args["position"];
        else
        {
            tween.from = (float)args["from"];
            tween.to = (float)args["to"];
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!begun) fromPosition = transform.position;
        begun = true;
        float p = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
        float eased = cubic ? p * p * p : p;
        if (move) transform.position = Vector3.Lerp(fromPosition, toPosition, eased);
        else gameObject.SendMessage((string)args["onupdate"], from + (to - from) * eased);
        if (p < 1) return;
        Destroy(this);
        if (args.ContainsKey("oncomplete"))
        {
            GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
            target.SendMessage((string)args["oncomplete"], args.ContainsKey("oncompleteparams") ? args["oncompleteparams"] : null);
        }
    }
}
