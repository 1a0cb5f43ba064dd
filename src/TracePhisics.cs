/*
 * Changes the grip of wheel colliders while they are inside this object's trigger, and sets it to
 * fixed values when they leave. Unity calls OnTriggerEnter and OnTriggerExit for each collider
 * that crosses the trigger. A "WheelF" tag selects the F fields and a "WheelR" tag selects the W
 * fields. Any other tag is ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class TracePhisics : MonoBehaviour
{
	/// <summary>
	/// Enter values. With the defaults, a front wheel that enters gets forward stiffness 1 and
	/// sideways stiffness 1, and a rear wheel gets 2 and 2.
	/// </summary>
	public float FStifnesForward = 1;

	public float WStifnesForward = 2;

	public float FStifnesFriction = 1;

	public float WStifnesFriction = 2;

	/// <summary>
	/// Exit values. These are fixed numbers, not the stiffness the wheel had before it entered.
	/// With the defaults, a front wheel leaves with 2 and 1, and a rear wheel leaves with 2 and 2,
	/// so it ends unchanged.
	/// </summary>
	public float FStifnesForwardNormal = 2;

	public float WStifnesForwardNormal = 2;

	public float FStifnesFrictionNormal = 1;

	public float WStifnesFrictionNormal = 2;

	public virtual void OnTriggerEnter(Collider col)
	{
		Debug.Log("ON");
		if (col.tag == "WheelF")
		{
			float stiffness = this.FStifnesForward;
			// WheelFrictionCurve is a struct, so the getter returns a copy. The stiffness edit
			// only takes effect once the copy is assigned back.
			WheelFrictionCurve forwardFriction = col.GetComponent<WheelCollider>().forwardFriction;
			forwardFriction.stiffness = stiffness;
			col.GetComponent<WheelCollider>().forwardFriction = forwardFriction;
			float stiffness2 = this.FStifnesFriction;
			WheelFrictionCurve sidewaysFriction = col.GetComponent<WheelCollider>().sidewaysFriction;
			sidewaysFriction.stiffness = stiffness2;
			col.GetComponent<WheelCollider>().sidewaysFriction = sidewaysFriction;
		}
		else if (col.tag == "WheelR")
		{
			float stiffness3 = this.WStifnesForward;
			WheelFrictionCurve forwardFriction2 = col.GetComponent<WheelCollider>().forwardFriction;
			forwardFriction2.stiffness = stiffness3;
			col.GetComponent<WheelCollider>().forwardFriction = forwardFriction2;
			float stiffness4 = this.WStifnesFriction;
			WheelFrictionCurve sidewaysFriction2 = col.GetComponent<WheelCollider>().sidewaysFriction;
			sidewaysFriction2.stiffness = stiffness4;
			col.GetComponent<WheelCollider>().sidewaysFriction = sidewaysFriction2;
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		// Uses the same tag split and copy-and-assign steps as entry, but with the Normal fields.
		if (col.tag == "WheelF")
		{
			float stiffness = this.FStifnesForwardNormal;
			WheelFrictionCurve forwardFriction = col.GetComponent<WheelCollider>().forwardFriction;
			forwardFriction.stiffness = stiffness;
			col.GetComponent<WheelCollider>().forwardFriction = forwardFriction;
			float stiffness2 = this.FStifnesFrictionNormal;
			WheelFrictionCurve sidewaysFriction = col.GetComponent<WheelCollider>().sidewaysFriction;
			sidewaysFriction.stiffness = stiffness2;
			col.GetComponent<WheelCollider>().sidewaysFriction = sidewaysFriction;
		}
		else if (col.tag == "WheelR")
		{
			float stiffness3 = this.WStifnesForwardNormal;
			WheelFrictionCurve forwardFriction2 = col.GetComponent<WheelCollider>().forwardFriction;
			forwardFriction2.stiffness = stiffness3;
			col.GetComponent<WheelCollider>().forwardFriction = forwardFriction2;
			float stiffness4 = this.WStifnesFrictionNormal;
			WheelFrictionCurve sidewaysFriction2 = col.GetComponent<WheelCollider>().sidewaysFriction;
			sidewaysFriction2.stiffness = stiffness4;
			col.GetComponent<WheelCollider>().sidewaysFriction = sidewaysFriction2;
		}
	}

	public virtual void Main()
	{
	}
}
