/*
 * Expanding ring effect: each enable restarts it at scale zero and plays the wave sound. Every
 * physics step then grows it toward MaxSize and fades its LineRenderer from alpha 1 to 0 over
 * SpreadTime seconds, and it hands itself back to the ObjectPool once that time has passed.
 */
using UnityEngine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.game.sound;

namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class CollectWave: MonoBehaviour
    {

		Color initColor;
		public int MaxSize;
		public float SpreadTime;
		float startTime;
		SphereCollider collider;

		private void OnEnable()
		{
			// Reset on every enable because a pooled object comes back with its old scale and
			// start time.
			transform.localScale = Vector3.zero;
			initColor =  gameObject.GetComponent<LineRenderer>().material.color;
			startTime = Time.time;
			collider = this.GetComponent<SphereCollider>();
			OneEffectSoundManager<EffectSoundWave>.Instance.Play();

		}

		private void FixedUpdate()
		{

			var nowSpreadTime = Time.time - startTime;
			// Lerp clamps the fraction to 0..1; with MaxSize 10 and SpreadTime 2, one second in
			// gives scale 5 and alpha 0.5.
			var size =  Mathf.Lerp(0,MaxSize, nowSpreadTime/SpreadTime);
			transform.localScale = new Vector3(size, size, size);
			var currentColor = gameObject.GetComponent<LineRenderer>().materials[0].color;
			var alpha = Mathf.Lerp(1, 0, nowSpreadTime / SpreadTime);
			currentColor.a = alpha;
			gameObject.GetComponent<LineRenderer>().materials[0].color = currentColor;
			if ( nowSpreadTime >= SpreadTime)
			{
					ObjectPool.Instance.RecycleObj(gameObject);
			}

		}
    }
}
