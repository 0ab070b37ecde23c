// Stand-in for the iTween tween library: a small working replacement of the two members that Aim.cs calls.
using System;
using System.Collections;
using UnityEngine;

public class iTween {
	// name, value, name, value, ...
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	// turns the target a step (Time.deltaTime / "time") toward facing "looktarget", about "axis" alone when it is given
	public static void LookUpdate (GameObject target, Hashtable args) {
		object look = args["looktarget"];
		Vector3 direction = (look is Vector2 ? (Vector3)(Vector2)look : (Vector3)look) - target.transform.position;
		float flat = (float)Math.Sqrt(direction.x * direction.x + direction.z * direction.z);
		Vector3 from = target.transform.eulerAngles;
		Vector3 to = new Vector3(-Mathf.Atan2(direction.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg, 0);
		string axis = args["axis"] as string;
		if (axis != null) {
			if (axis != "x") {
				to.x = from.x;
			}
			if (axis != "y") {
				to.y = from.y;
			}
			if (axis != "z") {
				to.z = from.z;
			}
		}
		float step = Math.Min(1f, Time.deltaTime / Convert.ToSingle(args["time"]));
		target.transform.eulerAngles = new Vector3(Turn(from.x, to.x, step), Turn(from.y, to.y, step), Turn(from.z, to.z, step));
	}

	// the shorter way round
	static float Turn (float from, float to, float step) {
		float delta = ((to - from) % 360 + 540) % 360 - 180;
		return from + delta * step;
	}
}
