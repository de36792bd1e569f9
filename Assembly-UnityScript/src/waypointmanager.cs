/*
 * Draws the child transforms as a path in the editor: a green sphere at each child and a yellow
 * line back to the previous one.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class waypointmanager : MonoBehaviour
{
	public Vector3 lastPos;

	public waypointmanager() : base()
	{
	}

	public virtual void OnDrawGizmos()
	{
		// Unity returns this object's own Transform here, and enumerating it yields its direct
		// children in hierarchy order.
		Transform componentInChildren = base.gameObject.GetComponentInChildren<Transform>();
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(componentInChildren);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is Transform))
			{
				current = RuntimeServices.Coerce(current, typeof(Transform));
			}
			Transform currentPath = (Transform)current;
			Gizmos.color = Color.green;
			Gizmos.DrawSphere(currentPath.position, 0.25f);
			UnityRuntimeServices.Update(enumerator, currentPath);
			Gizmos.color = Color.yellow;
			// lastPos persists between draws. The first child's line therefore runs to the last
			// child of the previous draw, or to the origin on the very first draw.
			Gizmos.DrawLine(currentPath.position, this.lastPos);
			UnityRuntimeServices.Update(enumerator, currentPath);
			this.lastPos = currentPath.transform.position;
			UnityRuntimeServices.Update(enumerator, currentPath);
		}
	}

	public virtual void Main()
	{
	}
}
