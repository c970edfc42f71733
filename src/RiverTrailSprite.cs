/*
 * A recyclable river-trail object. When enabled, it clears its trails, restarts its countdown and
 * places its rotating child at a random local offset. Each frame it sets the speed of its FlowMove
 * child from the countdown's DieRate.
 */
using _11SkyLegend.Scripts.Gameplay.game.common;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using UnityEngine;

public class RiverTrailSprite : RecursiveRecycleGoRoot {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		UpdateSpeed();
	}

	private void UpdateSpeed()
	{
		// Child components are looked up every frame, and DieRate is passed through unchanged as
		// the speed ratio.
		var ratio = GetComponentInChildren<FlowCountDown>().DieRate();;
		GetComponentInChildren<FlowMove>().SetSpeedRatio(ratio);
	}

	public int randRange = 10;

	void OnEnable()
	{
		// Clearing the trails first keeps a recycled object from drawing a streak from its old
		// position.
		CleanSelf();
		
		GetComponent<FlowCountDown>().StartCountDown();
		
		var t_pos = GetComponentInChildren<Rotate>().transform.localPosition;
		// With the default randRange of 10, x falls in -10..9 and z in 5..19, because integer
		// Range excludes the maximum.
		t_pos.x = Random.Range(-randRange, randRange);
		t_pos.z = Random.Range(5, randRange*2);
		GetComponentInChildren<Rotate>().transform.localPosition = t_pos;
	}

	public override void CleanSelf()
	{
		var emitters = GetComponentsInChildren<TrailRenderer>();
		foreach (var emitter in emitters) {
			emitter.Clear();
		}
	}
}
