/*
 * At Awake, when QCAR is enabled, destroys this object's MeshRenderer and MeshFilter so its mesh
 * is not drawn at runtime.
 */
using UnityEngine;

public class TurnOffBehaviour : TurnOffAbstractBehaviour {
    void Awake () {
        if (QCARRuntimeUtilities.IsQCAREnabled ()) {
            MeshRenderer cubeMesh = GetComponent<MeshRenderer>();
            Destroy (cubeMesh);
            MeshFilter cubeFilter = GetComponent<MeshFilter>();
            Destroy (cubeFilter);
        }
    }
}
