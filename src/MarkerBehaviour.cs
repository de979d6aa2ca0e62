using UnityEngine;

/// <summary>
///   <para>A Marker is a physical object that can be tracked by Vuforia.</para>
/// </summary>
public class MarkerBehaviour : MarkerAbstractBehaviour {
}
