// Stand-in for iTween: moves or scales a GameObject's transform linearly over game time. Each tween is a behaviour
// on the object, run by the frame loop; a new tween of the same kind replaces the one running.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    bool scale;
    Vector3 from;
    Vector3 to;
    float speed;
    float duration;
    float elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Launch(target, false, position, 0, time);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, true, (Vector3)args["scale"], (float)args["speed"], 0);
    }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    static void Launch(GameObject target, bool scale, Vector3 to, float speed, float duration)
    {
        foreach (iTween running in target.components.OfType<iTween>().Where(t => t.scale == scale))
        {
            Destroy(running);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.to = to;
        tween.speed = speed;
        tween.duration = duration;
    }

    // Speed is in units a second: the time a scale takes is its distance over the speed.
    void Start()
    {
        from = scale ? transform.localScale : transform.position;
        if (scale)
        {
            float dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z;
            duration = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz) / speed;
        }
    }

    void Update()
    {
        elapsed += EngineLoop.frameTime;
        float k = duration > 0 ? Math.Min(1f, elapsed / duration) : 1f;
        Vector3 now = new Vector3(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k);
        if (scale)
        {
            transform.localScale = now;
        }
        else
        {
            transform.position = now;
        }
        if (k >= 1f)
        {
            Destroy(this);
        }
    }
}
