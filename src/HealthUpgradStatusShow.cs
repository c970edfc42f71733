/*
 * Shows upgraded max health as a row of child images. Start activates the first Constant.maxHealth
 * children. Every frame, Update gives the first UpgradableDataProvider.MaxHealth images full alpha
 * and dims every later one to 0.2.
 */
using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;
using UnityEngine.UI;

/// <inheritdoc />
public class HealthUpgradStatusShow : MonoBehaviour
{

    /// <summary>
    /// Shows the first Constant.maxHealth children. With maxHealth 3, children 0-2 are active.
    /// </summary>
    private void Start()
    {
        var maxHealth = Constant.maxHealth;
        foreach (Transform child in transform)
        {
            maxHealth--;
            if (maxHealth >= 0)
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    private void Update()
    {
        var howMany = MonoSingletion<UpgradableDataProvider>.Instance.MaxHealth;

        foreach (Transform o in transform)
        {
            // Decrementing before the test keeps child i opaque while i < MaxHealth, e.g.
            // MaxHealth 2 leaves children 0 and 1 opaque and the rest at 0.2.
            howMany--;
            var color = o.GetComponent<Image>().color;
            if (howMany < 0)
            {
                color.a = 0.2f;
            }
            else
            {
                color.a = 1f;
            }

            // Color is a struct, so the edited copy must be assigned back for the change to show.
            o.GetComponent<Image>().color = color;
        }
    }
}
