// Stand-in for iTween: it animates nothing, but applies the end values of a move ("x", "y",
// "position") or a scale ("scale") after the "delay". No object has a parent, so "islocal" changes nothing.
using System.Collections;
using System.Threading;
using UnityEngine;

public class iTween {
	public enum LoopType { pingPong }

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		apply(args, () => {
			Vector3 position = args.Contains("position") ? (Vector3)args["position"] : target.transform.position;
			if (args.Contains("x")) position.x = (float)args["x"];
			if (args.Contains("y")) position.y = (float)args["y"];
			target.transform.position = position;
		});
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		apply(args, () => target.transform.localScale = (Vector3)args["scale"]);
	}

	static void apply(Hashtable args, System.Action set) {
		if (args["delay"] is float delay && delay > 0)
			new Thread(() => { Thread.Sleep((int)(delay * 1000)); set(); }).Start();
		else
			set();
	}
}
