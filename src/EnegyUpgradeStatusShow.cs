/*
 * Marks how many energy slots have been upgraded. Start activates the first Constant.maxEnegy
 * children, and every frame the first UpgradableDataProvider.Instance.MaxEnegy children get full
 * alpha while the rest drop to 0.2.
 */
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

public class EnegyUpgradeStatusShow : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        int ind = Constant.maxEnegy;
        foreach (Transform child in this.transform)
        {
            // Decrementing before the test means maxEnegy 3 activates children 0, 1 and 2 and
            // hides the fourth child onward.
            ind -= 1;
            if (ind >= 0)
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        int current = UpgradableDataProvider.Instance.MaxEnegy;

        foreach (Transform child in this.transform)
        {
            current -= 1;
            Color color = child.GetComponent<Image>().color;
            if (current < 0)
            {
                color.a = 0.2f;
            }
            else
            {
                color.a = 1;
            }
            child.GetComponent<Image>().color = color;

        }
    }
}
