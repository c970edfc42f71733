using UnityEngine;

/// <summary>
/// Slides the object up from y = -60 to 0 over about 20 seconds of physics steps.
/// </summary>
public class EnterAnimation : MonoBehaviour
{
    private int _totalTime = 20;
    private int _startY = -60;

    private float _lastTime;
    // Start is called before the first frame update
    void Awake()
    {
        _lastTime = 0;
        transform.localPosition = new Vector3(0, _startY, 0);
    }

    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {

        if (_lastTime < _totalTime)
        {
            // Lerps from the current position, not the start, so the motion eases out and gets
            // close to 0 well before the 20 seconds are up.
            transform.localPosition = new Vector3(0, Mathf.Lerp(transform.localPosition.y, 0, _lastTime / _totalTime), 0);
            _lastTime += Time.deltaTime;
        }
    }
}
