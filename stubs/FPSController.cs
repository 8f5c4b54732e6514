// Stand-in for the FPS kit's character controller: the scripts call none of its members.
using UnityEngine;

public class FPSController : MonoBehaviour {
}
