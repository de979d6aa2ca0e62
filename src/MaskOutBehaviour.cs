/*
 * At Start, when QCAR is enabled, puts maskMaterial into every material slot of this renderer,
 * keeping the slot count. A single slot is set directly, and several slots through a filled array.
 */
using UnityEngine;

public class MaskOutBehaviour : MaskOutAbstractBehaviour {
    void Start () {
        if (QCARRuntimeUtilities.IsQCAREnabled ()) {
            int numOfMaterials = renderer.materials.Length;
            if (numOfMaterials == 1) {
                renderer.sharedMaterial = this.maskMaterial;
            }
            else {
                Material[] materials = new Material[numOfMaterials];
                for (int i = 0; i < numOfMaterials; ++i) {
                    materials [i] = this.maskMaterial;
                }
                renderer.sharedMaterials = materials;
            }
        }
    }
}
