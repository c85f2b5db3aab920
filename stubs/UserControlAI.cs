// Stand-in for Final IK's RootMotion.Demos.UserControlAI: the AI walker, a component that holds where it walks.
using UnityEngine;

namespace RootMotion.Demos {
	public class UserControlAI : MonoBehaviour {
		public Transform moveTarget;
	}
}
