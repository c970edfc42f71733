/*
 * Plays the intro overlay: a black Image holds for darkTime, then fades to clear over fadeTime,
 * while three DropRing effects are spawned from the pool at random points. Start skips all of this
 * and hides the object when BackGroundInit is already inited. The disable is scheduled for
 * fadeTime + darkTime (3 s) using the values at Start, so it lands as the fade reaches clear.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;
using brilerel;

public class EntryCanvas : MonoBehaviour
{
    private float fadeTime = 2;
    private float darkTime = 1;

    Image _image;
    float LastTime;
    // Start is called before the first frame update
    void Start()
    {
        // When BackGroundInit is already inited, the intro is skipped and the overlay hides.
        if(BackGroundInit.Instance.inited){ gameObject.SetActive(false); return;}
        MonoSingletion<MusicManager>.Instance.PlayLogo();
        LastTime = 0;
        _image = GetComponent<Image>();
        AsyncUtil.Delay(0.5f, RandomDrop);
        AsyncUtil.Delay(0.2f, RandomDrop);
        AsyncUtil.Delay(1f, RandomDrop);

        AsyncUtil.Delay(fadeTime + darkTime, DisableSelf);
    }

    // Update is called once per frame
    void Update()
    {
        if (darkTime > 0)
        {
            darkTime -= Time.deltaTime;
            return;
        }
        ChangeAlpha();
    }

    private void ChangeAlpha()
    {
        LastTime += Time.deltaTime;
        _image.color = Color.Lerp(Color.black, Color.clear, LastTime / fadeTime);
    }

    private void RandomDrop()
    {
        // Halving the rect's bounds keeps each drop inside the central half of the image on each
        // axis.
        float x = Random.Range(_image.rectTransform.rect.xMin / 2, _image.rectTransform.rect.xMax / 2);
        float y = Random.Range(_image.rectTransform.rect.yMin / 2, _image.rectTransform.rect.yMax / 2);
        Vector2 pos = new Vector2(x, y);

        MonoSingletion<ObjectPool>.Instance.GetObjLocal(this.transform, pos, PrefabConstant.DropRing);
    }
    private void DisableSelf()
    {
        gameObject.SetActive(false);
    }
}
