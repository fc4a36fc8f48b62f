// Stand-in for the Unity engine's Transform, written for this project: a 2D position, scale and
// rotation (Euler angles kept as plain numbers) under an optional parent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 localEulerAngles;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		/// <summary>
		/// Setting the parent keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Vector3 worldAngles = eulerAngles;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = worldPosition;
				eulerAngles = worldAngles;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.ToWorld (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.ToLocal (value); }
		}

		public Vector3 eulerAngles
		{
			get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		public void Rotate (Vector3 eulers)
		{
			localEulerAngles = localEulerAngles + eulers;
		}

		// From this transform's space to the world: scale, turn about z, move, then the parent's.
		Vector3 ToWorld (Vector3 point)
		{
			double angle = localEulerAngles.z * Math.PI / 180.0;
			float x = point.x * localScale.x, y = point.y * localScale.y;
			Vector3 moved = new Vector3 ((float)(x * Math.Cos (angle) - y * Math.Sin (angle)) + localPosition.x,
				(float)(x * Math.Sin (angle) + y * Math.Cos (angle)) + localPosition.y, point.z + localPosition.z);
			return parentTransform == null ? moved : parentTransform.ToWorld (moved);
		}

		Vector3 ToLocal (Vector3 point)
		{
			if (parentTransform != null)
				point = parentTransform.ToLocal (point);
			double angle = -localEulerAngles.z * Math.PI / 180.0;
			float x = point.x - localPosition.x, y = point.y - localPosition.y;
			return new Vector3 (Unscale ((float)(x * Math.Cos (angle) - y * Math.Sin (angle)), localScale.x),
				Unscale ((float)(x * Math.Sin (angle) + y * Math.Cos (angle)), localScale.y), point.z - localPosition.z);
		}

		// A zero scale maps every point onto the origin.
		static float Unscale (float value, float scale)
		{
			return scale == 0f ? 0f : value / scale;
		}
	}
}
