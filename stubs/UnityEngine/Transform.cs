// Stand-in for Unity's Transform and RectTransform: parent and ordered children, local and world
// position and scale (world = parent's world position + parent's world scale x local), rotation
// as Euler angles. Every object's transform is a RectTransform, as on a UI canvas.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;

		public Vector3 localPosition
		{
			get => local;
			set
			{
				if (Engine.watched.Contains(gameObject) && !Engine.tweening && (value - local).magnitude > 0.01f)
					Engine.Log(name + " moves to " + value);
				local = value;
			}
		}
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal Vector3 localEulerAngles;

		public Transform parent
		{
			get => parent_;
			set
			{
				var pos = position;
				var scale = lossyScale;
				var before = Engine.ActiveBehaviours(gameObject);
				parent_?.children.Remove(this);
				parent_ = value;
				value?.children.Add(this);
				position = pos;
				var ps = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
				Engine.ActivationChanged(gameObject, before);
			}
		}

		static float Div(float a, float b) => b == 0 ? a : a / b;

		internal Transform root => parent_ == null ? this : parent_.root;

		internal Vector3 lossyScale => parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale);

		public Vector3 position
		{
			get => parent_ == null ? localPosition : parent_.position + Vector3.Scale(parent_.lossyScale, localPosition);
			set
			{
				if (parent_ == null) { localPosition = value; return; }
				var s = parent_.lossyScale;
				var d = value - parent_.position;
				localPosition = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
			}
		}

		public Vector3 eulerAngles
		{
			get => parent_ == null ? localEulerAngles : parent_.eulerAngles + localEulerAngles;
			set => localEulerAngles = parent_ == null ? value : value - parent_.eulerAngles;
		}

		public int childCount => children.Count(c => c.Alive);

		public Transform GetChild(int index)
		{
			var live = children.Where(c => c.Alive).ToList();
			if (index < live.Count) return live[index];
			if (!gameObject.blank) throw new UnityException("Transform child out of bounds");
			for (int i = live.Count; i <= index; i++)
				Engine.MakeBlank("Child" + i, this);
			return children.Where(c => c.Alive).ElementAt(index);
		}

		public Transform Find(string n)
		{
			var found = children.FirstOrDefault(c => c.Alive && c.name == n);
			if (found != null || !gameObject.blank) return found;
			return Engine.MakeBlank(n, this).transform;
		}

		public bool IsChildOf(Transform parent)
		{
			for (var t = this; t != null; t = t.parent_) if (t == parent) return true;
			return false;
		}

		public void SetAsLastSibling()
		{
			if (parent_ == null) return;
			parent_.children.Remove(this);
			parent_.children.Add(this);
		}

		public void Rotate(Vector3 eulers) => localEulerAngles = localEulerAngles + eulers;
	}

	public class RectTransform : Transform { }

	public class UnityException : System.Exception
	{
		public UnityException(string message) : base(message) { }
	}
}
