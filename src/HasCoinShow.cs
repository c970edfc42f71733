/*
 * Every frame, writes the CoinManager's coin count into the Text component that Start found on
 * this object.
 */
using DranoVel;
using UnityEngine.UI;

/// <inheritdoc />
public class HasCoinShow : UnityEngine.MonoBehaviour
{
    private Text text;
    
    private void Start()
    {
        text = GetComponent<Text>();
    }

    private void Update()
    {
        text.text = $"{MonoSingletion<CoinManager>.Instance.GetCoin()}";
    }
}
