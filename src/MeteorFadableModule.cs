/*
 * Adds a meteor shower to a FadableModule. Fading in picks one random direction and schedules
 * Firing through AsyncUtil.Delay of 10. Firing hands FireOne and the tasks list to
 * AsyncUtil.ScheduleDoWithRef. Each FireOne spawns a meteor near the player and launches it along
 * the shared direction. FadeOut stops the coroutines held in tasks and clears the list.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

/// <inheritdoc />
public class MeteorFadableModule : FadableModule
{
    private List<Coroutine> tasks = new List<Coroutine>();
    public int depth = 100;

    private bool FiringBl;

    private Vector3 direct;

    public override void DoFadeIn(bool initDo)
    {
        base.DoFadeIn(initDo);

        direct = Random.insideUnitCircle;

        var delay = AsyncUtil.Delay(10, Firing);

        tasks.Add(delay);
    }

    public override void FadeOut()
    {
        base.FadeOut();
        foreach (var task in tasks)
        {
            AsyncUtil.StopCoroutine(task);
        }

        tasks.Clear();
    }


    //开火！
    public void Firing()
    {
        AsyncUtil.ScheduleDoWithRef(0, 10, FireOne, tasks);
    }

    private void FireOne()
    {
        var playerPos = GameUtil.GetPlayer().transform.position;
        var offset = Random.insideUnitCircle;
        // For example, offset (0.5, 0) with depth 100 places the meteor at the player's position
        // plus (1000, 100, 100).
        var worldPos = new Vector3(offset.x, offset.y, 0) * 2000 +
                       playerPos + Vector3.up * depth +
                       Vector3.forward * depth;

        var meteor = MonoSingletion<ObjectPool>.Instance.GetObj(GameUtil.GetHolder().transform,
            worldPos, PrefabConstant.Meteor);
        meteor.GetComponent<MeteorSpriteController>().Fire(direct);
    }
}
