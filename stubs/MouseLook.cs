// Stand-in for the FPS kit's mouse look: the scripts only switch it on and off.
using UnityEngine;

public class MouseLook : MonoBehaviour {
}
