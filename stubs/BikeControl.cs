// Stand-in for the motorbike's physics controller: physics is not rebuilt, so the scene driver
// sets crash where the physics would.
using UnityEngine;

public class BikeControl : MonoBehaviour {
	// True once the rider has fallen.
	public bool crash;
}
