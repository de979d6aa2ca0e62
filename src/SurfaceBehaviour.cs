using UnityEngine;

/// <summary>
///   <para>Represents a Surface for Smart Terrain.</para>
/// </summary>
public class SurfaceBehaviour : SurfaceAbstractBehaviour {
}
