using UnityEngine;

/// <summary>
///   <para>A virtual button defined for an Image Target.</para>
/// </summary>
public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour {
}
