/*
 * At start, sets blur shader values on three UI images, choosing phone or PC values from
 * BackGroundInit's device code.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInit : MonoBehaviour
{
    public GameObject UIBlur;
    public GameObject PlayerBlur;
    public GameObject Blur4Pop;

    // Use this for initialization
    void Start()
    {
        BlurAdjust();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void BlurAdjust()
    {
        // Code 2 selects the phone values and 1 the PC values; any other code leaves the materials
        // as they are.
        if (BackGroundInit.Instance.device == 2)
        {
            ForPhone();
        }
        else if (BackGroundInit.Instance.device == 1)
        {
            ForPC();
        }
    }

    private void ForPhone()
    {
        UIBlur.GetComponent<Image>().material.SetFloat("_Radius", 10.0f);
        PlayerBlur.GetComponent<Image>().material.SetFloat("_Radius", 1f);
        Blur4Pop.GetComponent<RawImage>().material.SetFloat("_Radius", 10.0f);

        UIBlur.GetComponent<Image>().material.SetFloat("_Size", 5f);
        // Both profiles use the same radii. Only _Size differs: the phone uses 0.8 and 3 for the
        // player and pop blurs, against 0.5 and 2 on PC.
        PlayerBlur.GetComponent<Image>().material.SetFloat("_Size", 0.8f);
        Blur4Pop.GetComponent<RawImage>().material.SetFloat("_Size", 3f);
    }
    private void ForPC()
    {
        UIBlur.GetComponent<Image>().material.SetFloat("_Radius", 10.0f);
        PlayerBlur.GetComponent<Image>().material.SetFloat("_Radius", 1f);
        Blur4Pop.GetComponent<RawImage>().material.SetFloat("_Radius", 10.0f);

        UIBlur.GetComponent<Image>().material.SetFloat("_Size", 5f);
        PlayerBlur.GetComponent<Image>().material.SetFloat("_Size", 0.5f);
        Blur4Pop.GetComponent<RawImage>().material.SetFloat("_Size", 2f);
    }


    public bool IsPhone()
    {
        // Width over height above 1.5 counts as a phone: 1920×1080 gives 1.78, so true, and
        // 1024×768 gives 1.33, so false. BlurAdjust goes by the device code, not this ratio.
        return (1f * Screen.width / Screen.height) > 1.5;
    }
}
