/*
 * On each enable, places itself at a random whole-number local x from 5 to 9, with y and z at
 * zero.
 */
using UnityEngine;

public class SubFlowTail : MonoBehaviour
{

	void OnEnable ()
	{
	    transform.localPosition = new Vector3(Random.Range(5, 10),0);
	}
	
}
