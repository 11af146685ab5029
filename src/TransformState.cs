/*
 * Records the object's parent as it was at Awake, readable later but set only here.
 */
using UnityEngine;

public class TransformState : MonoBehaviour
{
	public Transform OriginalParent {get; private set;}

	void Awake()
	{
		OriginalParent = transform.parent;
	}
}
