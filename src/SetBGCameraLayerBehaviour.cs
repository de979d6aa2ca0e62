/*
 * Concrete subclass adding nothing; its GameObject must also carry a Camera.
 */
using UnityEngine;

[RequireComponent (typeof(Camera))]
public class SetBGCameraLayerBehaviour : SetBGCameraLayerAbstractBehaviour {
}
