/*
 * Every frame calls ChangeBarButton, whose body is empty; OnButton and OffButton are only held.
 */
using UnityEngine;

public class SoundBtnShow : MonoBehaviour
{

    void Update ()
    {
        ChangeBarButton();
    }

    private void ChangeBarButton()
    {

    }

    public GameObject OnButton;
    public GameObject OffButton;

}
