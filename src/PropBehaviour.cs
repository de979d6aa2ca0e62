using UnityEngine;

/// <summary>
///   <para>Used to make a replica of a SmartTerrain model to test Occlusions and Physics on device.</para>
/// </summary>
public class PropBehaviour : PropAbstractBehaviour {
}
