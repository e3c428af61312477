// Stand-in for Standard Assets' base class of camera rigs: only what PivotBasedCameraRig uses.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
	public abstract class AbstractTargetFollower : MonoBehaviour
	{
	}
}
