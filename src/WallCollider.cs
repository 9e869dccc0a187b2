using UnityEngine;

public class WallCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Every collision with this object lowers the shared hp by one, with no check against zero
    /// here.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        TrackSelection.hp--;
        print("collision Enter!");
    }
}
