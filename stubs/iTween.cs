// Stand-in for the iTween tween library (the real one would outgrow its one caller): a tween is
// an iTween component on its target that runs linearly from "from" to "to" over "time" seconds as
// the host's frames advance Time.deltaTime; easing curves are not modelled.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad,
        easeInCubic, easeOutCubic, easeInOutCubic,
        easeInQuart, easeOutQuart, easeInOutQuart,
        easeInQuint, easeOutQuint, easeInOutQuint,
        easeInSine, easeOutSine, easeInOutSine,
        easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc,
        linear, spring,
        easeInBounce, easeOutBounce, easeInOutBounce,
        easeInBack, easeOutBack, easeInOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic,
        punch
    }

    Hashtable args;
    bool scale;
    Vector3 fromScale;
    float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    // Sends "onupdate" with the value to the target each frame.
    public static void ValueTo(GameObject target, Hashtable args)
    {
        target.AddComponent<iTween>().args = args;
    }

    // Takes the target's localScale to "scale".
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.scale = true;
        tween.fromScale = target.transform.localScale;
    }

    public static void Stop(GameObject target)
    {
        iTween tween;
        while ((tween = target.GetComponent<iTween>()) != null)
            Destroy(tween);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float time = Convert.ToSingle(args["time"]);
        float k = time > 0 ? Math.Min(elapsed / time, 1f) : 1f;
        if (scale)
        {
            Vector3 to = (Vector3)args["scale"];
            transform.localScale = new Vector3(fromScale.x + (to.x - fromScale.x) * k, fromScale.y + (to.y - fromScale.y) * k, fromScale.z + (to.z - fromScale.z) * k);
        }
        else
        {
            float from = Convert.ToSingle(args["from"]);
            gameObject.SendMessage((string)args["onupdate"], from + (Convert.ToSingle(args["to"]) - from) * k);
        }
        if (k < 1f)
            return;
        Destroy(this);
        if (args["oncomplete"] != null)
            gameObject.SendMessage((string)args["oncomplete"]);
    }
}
