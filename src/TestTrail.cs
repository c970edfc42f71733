/*
 * Declares an empty OnEnable, so the component does nothing when enabled.
 */
using UnityEngine;

public class TestTrail : MonoBehaviour
{

	void OnEnable () {
	   
	}
	
	
}
