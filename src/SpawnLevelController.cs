/*
 * Raises enemy spawning difficulty with distance travelled. Each frame it turns the distance into
 * a level. Only when that level changes does it rewrite the enemy spawner's limits, delays and
 * round timings and possibly add a ghost type to its spawn list. Because currentLevel starts at 0,
 * nothing is applied while the level is still 0.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using UnityEngine;

public class SpawnLevelController : SceneSingleton<SpawnLevelController>
{

    int EnemySpawner_maxActiveMissile = 1;
    float EnemySpawner_maxSpamMissileDelay = 10;
    float EnemySpawner_minSpamMissileDelay = 2;

    int BoostSpawner_maxActiveMissile = 1;
    float BoostSpawner_maxSpamMissileDelay = 300;
    float BoostSpawner_minSpamMissileDelay = 30;

    float GOD_LEVEL = 50;
    public SpriteSpawner EnemySpawner;
    public SpriteSpawner BoostSpawner;

    void Start()
	{
	}
	
	public int currentLevel;
	// Update is called once per frame
	void Update () 
	{
	    var level = GetLevel();
	    if (currentLevel == level) return;
	    currentLevel = level;
	    SetLevel4EnemySpawner(level);
	}

    private void SetLevel4BoostSpawner(int level)
    {
        BoostSpawner.maxActiveMissile = (BoostSpawner_maxActiveMissile + level)/3;
        BoostSpawner.maxSpamMissileDelay = BoostSpawner_maxSpamMissileDelay - level * 0.2f;
        BoostSpawner.minSpamMissileDelay = BoostSpawner_minSpamMissileDelay - level * 0.1f;
    }

    public static int GetLevel()
    {
        var distanceInt = GameUtil.GetDistanceInt();

	    // Levels step every 200 units after the first 100: 99 gives 0, 150 gives 1, and 450 gives
	    // 1 + 2 = 3.
	    if (distanceInt < 100) return 0;
	    return 1 + distanceInt / 200;
	}

    private void SetLevel4EnemySpawner(int level)
    {
        SetGhostType(level);
        // Allows one active enemy per level, capped at 30 below.
        EnemySpawner.maxActiveMissile = EnemySpawner_maxActiveMissile * level;
        // Delays shrink linearly toward zero as the level nears 50. At level 3 the factor is 47/50
        // = 0.94, giving 9.4 and 1.88 seconds; from level 50 on, both hit the 0.1 floor.
        EnemySpawner.maxSpamMissileDelay = (GOD_LEVEL - level)/GOD_LEVEL  * EnemySpawner_maxSpamMissileDelay;
        EnemySpawner.minSpamMissileDelay = (GOD_LEVEL - level) / GOD_LEVEL * EnemySpawner_minSpamMissileDelay;
        EnemySpawner.RoundContinousTime_Last= 10 + level*0.3f;
        EnemySpawner.RoundIntervalTime_Rest = 3 + level * 0.2f;
        if (EnemySpawner.maxActiveMissile > 30) EnemySpawner.maxActiveMissile = 30;
        if (EnemySpawner.maxSpamMissileDelay< 0.1f) EnemySpawner.maxSpamMissileDelay = 0.1f;
        if (EnemySpawner.minSpamMissileDelay < 0.1f) EnemySpawner.minSpamMissileDelay = 0.1f;
        // Keeps the range ordered so the maximum never ends up below the minimum.
        if (EnemySpawner.maxSpamMissileDelay < EnemySpawner.minSpamMissileDelay) EnemySpawner.maxSpamMissileDelay = EnemySpawner.minSpamMissileDelay;
    }

    private void SetGhostType(int level)
    {
	    // Each call adds at most one missing type, in the order Ghost, Ghost2, Ghost3, and only
	    // once the level reaches 1, 4 or 9.
	    if (level >= 1 && !EnemySpawner.SpawnEnums.Contains(SpawnEnum.Ghost))
	    {
	        EnemySpawner.SpawnEnums.Add(SpawnEnum.Ghost);
	    }
	    else if(level >= 4 && !EnemySpawner.SpawnEnums.Contains(SpawnEnum.Ghost2))
	    {
            EnemySpawner.SpawnEnums.Add(SpawnEnum.Ghost2);
        }
	    else if (level >= 9 && !EnemySpawner.SpawnEnums.Contains(SpawnEnum.Ghost3))
	    {
	        EnemySpawner.SpawnEnums.Add(SpawnEnum.Ghost3);

	    }
    }
}
