using UnityEngine;

public class AnimationEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Nothing here calls it, so it is reached by name, for example from an animation event.
    /// </summary>
    void DeadAnimationEnd()
    {
        Destroy(gameObject);
    }
}
