// Stand-in for the iTween plug-in: Hash, and AudioTo, which fades an AudioSource's volume over
// game time, frame by frame, then sends the "oncomplete" message to the target. Not iTween's code.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void AudioTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.StartCoroutine(tween.Fade((AudioSource)args["audiosource"], Convert.ToSingle(args["volume"]), Convert.ToSingle(args["time"]), args["oncomplete"] as string));
    }

    IEnumerator Fade(AudioSource source, float volume, float time, string oncomplete)
    {
        float from = source.volume;
        float start = Time.time;
        while (Time.time < start + time)
        {
            source.volume = from + (volume - from) * (Time.time - start) / time;
            yield return null;
        }
        source.volume = volume;
        if (oncomplete != null)
            gameObject.SendMessage(oncomplete);
        Destroy(this);
    }
}
