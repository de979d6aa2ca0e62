using UnityEngine;

/// <summary>
///   <para>Configures and controls your augmentation in the Unity 3D editor when working with Smart Terrain.</para>
/// </summary>
public class SmartTerrainBehaviour : SmartTerrainAbstractBehaviour {
}
