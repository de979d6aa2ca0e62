using UnityEngine;

/// <summary>
///   <para>A Trackable representing a cylinder shape.</para>
/// </summary>
public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour {
}
