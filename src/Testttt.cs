/*
 * Positions a horizontal scroll content so that a chosen element index lines up, using a fixed
 * spacing between elements.
 */
using UnityEngine;

public class Testttt : MonoBehaviour
{

    public RectTransform viewport;
    public RectTransform[] elements;
    public RectTransform centerPoint;
    public RectTransform content;
    public RectTransform panels;
    public RectTransform image;
    public RectTransform firstEle;
    

    Vector2 newPos;
    int distanceBetweenEles;
    float[] distanceToCenter;
    int minEleNum;
    bool isDragging = false;

    Vector2 originContentPos;

    void Start()
    {
        int _elesLength = elements.Length;
        distanceToCenter = new float[_elesLength];

        // Spacing comes from the first two elements, so at least two are needed; the cast drops
        // the fraction, so 199.6 becomes 199.
        distanceBetweenEles = (int)Mathf.Abs(elements[1].anchoredPosition.x - elements[0].anchoredPosition.x);
        originContentPos = content.anchoredPosition;

        Vector2 diff = centerPoint.position - firstEle.position;
        content.anchoredPosition += new Vector2(diff.x*2, 0);
    }

    public void SetCentor(int minEleNum)
    {
        var one = new Vector2(minEleNum * -distanceBetweenEles, 0);

        // Measured from the content position saved before Start's shift. A spacing of 200 and
        // index 3 give the saved position plus (-600, 0).
        var newPos = one + originContentPos;
        content.anchoredPosition = newPos;
    }
}
