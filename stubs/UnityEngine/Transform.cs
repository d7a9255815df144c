// Stand-in for the Unity engine: Transform, the hierarchy and the local/world placement through parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public partial class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;
        private Vector3 _localPosition;
        private Quaternion _localRotation = Quaternion.identity;
        private Vector3 _localScale = Vector3.one;

        internal Transform() { }

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t._parent != null) t = t._parent; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool was = gameObject.activeInHierarchy;
            SetParentRaw(p);
            if (worldPositionStays)
            {
                Vector3 ps = _parent != null ? _parent.lossyScale : Vector3.one;
                _localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
                rotation = rot;
                position = pos;
            }
            if (!was && gameObject.activeInHierarchy) gameObject.Activate();
        }
        private static float Div(float a, float b) { return b == 0f ? a : a / b; }

        internal void SetParentRaw(Transform p)
        {
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
        }

        // A RectTransform added to an object takes the place of its Transform.
        internal virtual void TakeOver(Transform old)
        {
            CopyLocal(old);
            Transform p = old._parent;
            if (p != null)
            {
                int i = p.children.IndexOf(old);
                p.children[i] = this;
                _parent = p;
            }
            foreach (Transform c in old.children) { c._parent = this; children.Add(c); }
            old.children.Clear();
            old._parent = null;
        }
        internal virtual void CopyLocal(Transform src)
        {
            _localPosition = src._localPosition;
            _localRotation = src._localRotation;
            _localScale = src._localScale;
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                if (part == "..") next = t._parent;
                else foreach (Transform c in t.children) if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t._parent) if (t == p) return true;
            return false;
        }

        public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
        public Quaternion localRotation { get { return _localRotation; } set { _localRotation = Quaternion.Normalize(value); } }
        public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
        public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return _parent != null ? _parent.TransformPoint(_localPosition) : _localPosition; }
            set { _localPosition = _parent != null ? _parent.InverseTransformPoint(value) : value; }
        }
        public Quaternion rotation
        {
            get { return _parent != null ? _parent.rotation * _localRotation : _localRotation; }
            set { _localRotation = _parent != null ? Quaternion.Normalize(Quaternion.Inverse(_parent.rotation) * value) : Quaternion.Normalize(value); }
        }
        /// <summary>
        /// This is the plain component-wise product of the local scales up the parent chain, with
        /// rotation ignored, while Unity's lossyScale takes rotated parents into account, so the
        /// two can differ when a scaled parent is rotated.
        /// </summary>
        public Vector3 lossyScale
        {
            get { return _parent != null ? Vector3.Scale(_parent.lossyScale, _localScale) : _localScale; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = _localRotation * Vector3.Scale(_localScale, p) + _localPosition;
            return _parent != null ? _parent.TransformPoint(local) : local;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = _parent != null ? _parent.InverseTransformPoint(p) : p;
            Vector3 v = Quaternion.Inverse(_localRotation) * (local - _localPosition);
            return new Vector3(Div(v.x, _localScale.x), Div(v.y, _localScale.y), Div(v.z, _localScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformVector(Vector3 v)
        {
            Vector3 local = _parent != null ? _parent.InverseTransformVector(v) : v;
            Vector3 r = Quaternion.Inverse(_localRotation) * local;
            return new Vector3(Div(r.x, _localScale.x), Div(r.y, _localScale.y), Div(r.z, _localScale.z));
        }

        public void Translate(Vector3 t) { Translate(t, Space.Self); }
        public void Translate(Vector3 t, Space space) { position += space == Space.World ? t : TransformDirection(t); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space space)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (space == Space.Self) localRotation = _localRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
        public void Rotate(Vector3 axis, float angle, Space space)
        {
            if (space == Space.Self) localRotation = _localRotation * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 1E-10f) rotation = Quaternion.LookRotation(d, worldUp);
        }
    }
}
