/*
 * Turns a ScrollRect into a virtual joystick. Dragging moves the content knob, which is clamped to
 * a circle whose radius is half the content width, and the knob's normalized offset becomes
 * InputDirection. Start also sets the static drag and swipe thresholds from that radius, and
 * InteractController reads them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace _11SkyLegend.Scripts.Gameplay.game.interact
{
    public class InputDirectController : ScrollRect
    {
        public InteractController parent;
        static float _mRadius;
        public static float threshold = 0;
        public static float swipeThreshold = 0;
        public Vector2 InputDirection { get; private set; }

        const float Dis = 0.5f;

        protected override void Start()
        {
            base.Start();

            // Example: a content width of 100 gives radius 50, threshold 10, swipeThreshold 125
            // and a dead zone of 2.5.
            _mRadius = content.sizeDelta.x * 0.5f;
            parent = transform.parent.parent.GetComponent<InteractController>();
            InputDirection = Vector2.up;
            threshold = _mRadius * 0.2f;
            swipeThreshold = _mRadius * 2.5f;
        }

        public override void OnDrag(PointerEventData eventData)
        {
            base.OnDrag(eventData);

            var contentPostion = this.content.anchoredPosition;
            // The knob is pulled back onto the circle edge so that its offset never exceeds the
            // radius.
            if (contentPostion.magnitude > _mRadius)
            {
                contentPostion = contentPostion.normalized * _mRadius;
                SetContentAnchoredPosition(contentPostion);
            }


            // Within 5% of the radius the stick counts as centred, and the reported direction is
            // zero rather than a noisy unit vector.
            if (contentPostion.magnitude > 0.05f * _mRadius)
            {
                InputDirection = content.anchoredPosition.normalized;
            }
            else
            {
                InputDirection = Vector2.zero;
            }
        }
    }
}
