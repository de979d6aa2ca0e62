using UnityEngine;

/// <summary>
///   <para>A Trackable representing a collection of targets that can be detected and tracked.</para>
/// </summary>
public class MultiTargetBehaviour : MultiTargetAbstractBehaviour {
}
