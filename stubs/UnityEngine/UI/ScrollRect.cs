// Stand-in for Unity's ScrollRect: dragging moves the content by the pointer's travel; releasing brings it back to rest at zero.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        private RectTransform m_Content;
        private Vector2 m_PointerStartLocalCursor = Vector2.zero;
        private Vector2 m_ContentStartPosition = Vector2.zero;
        private bool m_Dragging;

        public RectTransform content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive())
            {
                return;
            }
            // This takes the raw screen position, unlike Unity, which first maps it into the
            // view's local space.
            m_PointerStartLocalCursor = eventData.position;
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive())
            {
                return;
            }
            Vector2 pointerDelta = eventData.position - m_PointerStartLocalCursor;
            SetContentAnchoredPosition(m_ContentStartPosition + pointerDelta);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            m_Dragging = false;
            if (m_Content != null)
            {
                // The content snaps back at once, unlike Unity, where inertia and the movement
                // type decide where the content comes to rest.
                SetContentAnchoredPosition(Vector2.zero);
            }
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (position != m_Content.anchoredPosition)
            {
                m_Content.anchoredPosition = position;
            }
        }

        protected override void OnDisable()
        {
            m_Dragging = false;
            base.OnDisable();
        }
    }
}
