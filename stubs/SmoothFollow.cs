// Stand-in for the Standard Assets camera script SmoothFollow: the fields changeCamera sets, with
// no camera to move.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;
		public float distance;
		public float height;
	}
}
