/*
 * Receives pointer and drag events on a touch area, forwards drag events to the child joystick,
 * and turns gestures into calls on controlStrat, which Start fills with a SwipeDashStrat. A drag
 * feeds the joystick direction once the pointer has moved past the joystick's threshold. A drag
 * that ends within 0.3 s and covers more than swipeThreshold is a swipe. A release with no drag
 * within 0.2 s of pointer-down is a click. Child images are shown at half alpha while pressed and
 * hidden otherwise, and CameraController reads touching and lastTouchTime.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using _11SkyLegend.Scripts.Gameplay.game.interact.strat;
using UnityEngine.UI;

namespace _11SkyLegend.Scripts.Gameplay.game.interact
{
    public class InteractController : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler,
        IEndDragHandler, IPointerClickHandler
    {
        static InteractController Instance; //单例

        /// <summary>
        /// Finds the first instance in the scene on first use and caches it. Unity's overloaded
        /// bool test also triggers a new search once the cached object is destroyed.
        /// </summary>
        public static InteractController GetInstance()
        {
            if (!Instance)
            {
                Instance = FindObjectOfType<InteractController>();
            }

            return Instance;
        }

        InputDirectController joyStick;

        List<Image> images = new List<Image>();
        public float lastTouchTime;
        public bool touching;

        void OnEnable()
        {
            joyStick = GetComponentInChildren<InputDirectController>();

            // GetComponentsInChildren also returns this object's own transform, which is skipped
            // so that only images under child objects are collected.
            foreach (Transform child in GetComponentsInChildren<Transform>())
            {
                if (false == child.Equals(transform))
                {
                    images.AddRange(child.GetComponentsInChildren<Image>());
                }
            }

            // The joystick graphics start invisible and appear only while pressed.
            ChangeAlpha(0);
        }

        public IControlStrat controlStrat;

        public void Start()
        {
            controlStrat = new SwipeDashStrat();
        }

        //滑棒操作

        public void OnBeginDrag(PointerEventData eventData)
        {
            joyStick.OnBeginDrag(eventData);
            // Records where and when the drag started, for both the threshold check in OnDrag and
            // the swipe test in SwipeJudge.
            SwipePrepare(eventData);
        }

        void SwipePrepare(PointerEventData eventData)
        {
            swipeStartPos = eventData.position;
            swipeStartTime = Time.realtimeSinceStartup;
        }

        public bool draged = false;

        public void OnDrag(PointerEventData eventData)
        {
            draged = true;
            joyStick.OnDrag(eventData);
            // Distance is measured from the drag start, not the previous frame. With threshold 10,
            // a pointer 8 units away moves the knob, but no movement is sent to the strategy.
            if ((eventData.position - swipeStartPos).magnitude < InputDirectController.threshold)
            {
                return;
            }

            controlStrat.OnDrag(joyStick.InputDirection);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            joyStick.OnEndDrag(eventData);

            SwipeJudge(eventData);
        }

        Vector2 swipeStartPos;
        float swipeStartTime = 0f;

        void SwipeJudge(PointerEventData eventData)
        {
            // Example: a drag ends 0.2 s after it began, 150 units away, with swipeThreshold 125.
            // Swipe then receives the unit direction. Slower or shorter drags produce no swipe.
            if (Time.realtimeSinceStartup - swipeStartTime < 0.3f)
            {
                var v = eventData.position - swipeStartPos;
                if (v.magnitude > InputDirectController.swipeThreshold)
                {
                    Vector2 swipeDirect = v.normalized;
                    controlStrat.Swipe(swipeDirect);
                }
            }
        }

        float currClick = 0;
        float preClick = 0;

        public void OnPointerDown(PointerEventData eventData)
        {
            currClick = Time.realtimeSinceStartup;
            ChangeAlpha(0.5f);
            controlStrat.OnTouch();
            // Moves the joystick under the press point so the next drag starts from the finger.
            MoveJoyStick(eventData);
            if (IsDoubleClick())
            {
                controlStrat.OnDoubleClick();
            }

            touching = true;
        }

        private void MoveJoyStick(PointerEventData eventData)
        {
            joyStick.transform.position = eventData.position;
        }

        private bool IsDoubleClick()
        {
            return false;
        }

        void ChangeAlpha(float alphaValue)
        {
            foreach (var image in images)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b, alphaValue);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            ChangeAlpha(0);

            // Release time drives the camera's idle timer.
            lastTouchTime = Time.realtimeSinceStartup;
            touching = false;
        }


        /// <summary>
        /// A click counts only if no drag happened since the last click and the press was under 0.2
        /// s ago. draged is cleared after each click event.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (!draged && Time.realtimeSinceStartup - currClick < 0.2f)
            {
                controlStrat.OnClick();
                Debug.Log("act-Click");
            }
            
            draged = false;
        }

        public bool IsTouching()
        {
            return touching;
        }
    }
}
