/*
 * Renders player health as a row of child icons. OnEnable activates the first MaxHealth children
 * and hides the rest. Every frame, UpdateWhole paints one active icon per health point in
 * finalColor and the remaining active icons in darkColor. UpdateDot then tints the child at index
 * equal to health between darkColor and lightColor by the player's currentDotHealth.
 */
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DranoVel;
using UnityEngine;
using UnityEngine.UI;

/// <inheritdoc />
public class HealthUIShow : MonoBehaviour
{
    private PlayerSpriteHealthManager playerSpriteHealthManager;

    public Color darkColor;
    public Color lightColor;
    public Color finalColor;

    private void OnEnable()
    {
        playerSpriteHealthManager = GameUtil.GetPlayer().GetComponent<PlayerSpriteHealthManager>();
        var maxHealth = MonoSingletion<UpgradableDataProvider>.Instance.MaxHealth;
        var counter = 0;
        foreach (Transform o in transform)
        {
            if (counter < maxHealth)
            {
                o.gameObject.SetActive(true);
            }
            else
            {
                o.gameObject.SetActive(false);
            }

            counter++;
        }
    }

    private void Update()
    {
        UpdateWhole();
        UpdateDot();
    }

    private void UpdateWhole()
    {
        // Counts down by one per active child, e.g. health 2 with 4 active icons gives final,
        // final, dark, dark.
        var howMany = playerSpriteHealthManager.GetHealth();

        foreach (Transform o in transform)
        {
            if (o.gameObject.activeSelf)
            {
                if (howMany > 0)
                {
                    o.gameObject.GetComponent<RawImage>().color = finalColor;
                }
                else
                {
                    o.gameObject.GetComponent<RawImage>().color = darkColor;
                }

                howMany--;
            }
        }
    }

    private void UpdateDot()
    {
        var currentDotHealth = playerSpriteHealthManager.currentDotHealth;

        var lastFirstDarkOne = GetLastFirstDarkOne();
        if (!lastFirstDarkOne)
        {
            return;
        }

        // Color.Lerp clamps its t to 0–1, so currentDotHealth 0.5 gives the midpoint and values
        // above 1 give lightColor.
        lastFirstDarkOne.GetComponent<RawImage>().color = Color.Lerp(darkColor, lightColor, currentDotHealth);
    }

    public GameObject GetLastFirstDarkOne()
    {
        // Counts all children, active or not, so with health equal to the child count it returns
        // null and UpdateDot does nothing.
        var howMany = playerSpriteHealthManager.GetHealth();

        var counter = 0;
        foreach (Transform o in transform)
        {
            if (counter == howMany)
            {
                return o.gameObject;
            }

            counter++;
        }

        return null;
    }
}
