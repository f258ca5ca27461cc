// Stand-in for Unity's Transform and RectTransform: a hierarchy with local position and rotation
// (no scale), world values derived through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent { get { return parentTransform; } }

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public Vector3 position
		{
			// World position here is the parent's position plus the parent's rotation times
			// localPosition, with no scale; in Unity the parent's scale also stretches the child's
			// offset.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal List<Transform> Children()
		{
			return new List<Transform>(children);
		}

		/// <summary>
		/// Only a direct child whose name equals n matches here; Unity's Transform.Find also takes
		/// a slash-separated path such as "a/b" into deeper children.
		/// </summary>
		public Transform Find(string n)
		{
			foreach (Transform child in children)
				if (child.name == n)
					return child;
			return null;
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		// The world position and rotation are kept unless worldPositionStays is false.
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool wasLive = owner != null && owner.activeInHierarchy;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null)
				p.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
			}
			if (owner == null)
				return;
			if (!wasLive && owner.activeInHierarchy)
				Engine.Activate(owner);
			else if (wasLive && !owner.activeInHierarchy)
				Engine.Deactivate(owner);
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public IEnumerator GetEnumerator()
		{
			return Children().GetEnumerator();
		}

		// Hands this transform's place in the hierarchy to its replacement (a RectTransform).
		internal void ReplaceWith(Transform t)
		{
			t.localPosition = localPosition;
			t.localRotation = localRotation;
			t.parentTransform = parentTransform;
			if (parentTransform != null)
				parentTransform.children[parentTransform.children.IndexOf(this)] = t;
			foreach (Transform child in children)
			{
				child.parentTransform = t;
				t.children.Add(child);
			}
			children.Clear();
			parentTransform = null;
			destroyed = true;
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
		public Vector2 offsetMin;
		public Vector2 offsetMax;

		// The plainest layout: the rect is as large as sizeDelta.
		public Rect rect { get { return new Rect(0f, 0f, sizeDelta.x, sizeDelta.y); } }
	}
}
