using UnityEngine;

public class TurnOffWordBehaviour : MonoBehaviour {
    void  Awake () {
        if (QCARRuntimeUtilities.IsQCAREnabled()) {
            MeshRenderer mesh = GetComponent<MeshRenderer>();
            // clear the mesh (in case it was used at edit time before going into playmode)
            Destroy (mesh);

            // destroy the Text child - that way, I can still see the object's
            // transform axis at runtime
            Transform textChild = transform.FindChild("Text");
            // The child named "Text" is optional. Without it, only the MeshRenderer is removed.
            if (textChild != null)
            {
                Destroy (textChild.gameObject);
            }
        }
    }
}
