// Stand-in for the iTween plug-in: its tweens are behaviours on the player loop.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInQuad }

	Vector3[] path;
	float start = PlayerLoop.time, time, delay;
	bool easeIn, done;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new ();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	static void Tween(GameObject go, Hashtable hash, params Vector3[] path)
	{
		iTween tween = go.AddComponent<iTween> ();
		(tween.path, tween.time, tween.delay) = (path, Convert.ToSingle (hash["time"]), Convert.ToSingle (hash["delay"] ?? 0));
		// Any easetype gives quadratic ease-in here, whatever its value; iTween uses the named
		// curve.
		tween.easeIn = hash.ContainsKey ("easetype");
	}

	public static void MoveTo(GameObject go, Hashtable hash) => Tween (go, hash, ((Vector3[])hash["Path"]).Prepend (go.transform.position).ToArray ());

	public static void MoveFrom(GameObject go, Hashtable hash)
	{
		Vector3 to = go.transform.position, from = to;
		if (hash.ContainsKey ("x"))
			from.x = Convert.ToSingle (hash["x"]);
		else
			from.y = Convert.ToSingle (hash["y"]);
		go.transform.position = from;
		Tween (go, hash, from, to);
	}

	public static void Stop(GameObject go)
	{
		foreach (iTween tween in go.components.OfType<iTween> ())
			tween.done = true;
	}

	void Update()
	{
		if (done)
			return;
		float t = Math.Clamp ((PlayerLoop.time - start - delay) / time, 0, 1), along = (easeIn ? t * t : t) * (path.Length - 1);
		int i = Math.Min ((int)along, path.Length - 2);
		transform.position = Vector3.Lerp (path[i], path[i + 1], along - i);
		done = t == 1;
	}
}
