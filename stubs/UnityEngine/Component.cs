// Stand-in for Unity's Component and Behaviour: parts of a GameObject, with message bookkeeping.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectField;
        internal bool awoken;
        internal bool enabledCalled;
        internal bool started;
        internal bool deferred;
        internal Messages messages;

        public GameObject gameObject
        {
            get { return gameObjectField; }
        }

        public Transform transform
        {
            get { return gameObjectField.transformField; }
        }

        public string tag
        {
            get { return gameObjectField.tag; }
            set { gameObjectField.tag = value; }
        }

        internal override string GetName()
        {
            return ReferenceEquals(gameObjectField, null) ? "" : gameObjectField.name;
        }

        internal override void SetName(string value)
        {
            if (!ReferenceEquals(gameObjectField, null))
            {
                gameObjectField.name = value;
            }
        }

        internal virtual bool IsOn
        {
            get { return true; }
        }

        /// <summary>
        /// Any string is simply compared here; Unity reports an error when the tag is not defined
        /// in the project's tag list.
        /// </summary>
        public bool CompareTag(string tag)
        {
            return gameObjectField.tag == tag;
        }

        public T GetComponent<T>()
        {
            return gameObjectField.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObjectField.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObjectField.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return gameObjectField.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return gameObjectField.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value)
                {
                    return;
                }
                enabledField = value;
                Engine.Refresh(this);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return enabledField && gameObjectField.activeInHierarchy; }
        }

        internal override bool IsOn
        {
            get { return enabledField; }
        }
    }
}
