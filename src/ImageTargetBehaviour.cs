using UnityEngine;

/// <summary>
///   <para>A Trackable representing an image that can be detected.</para>
/// </summary>
public class ImageTargetBehaviour : ImageTargetAbstractBehaviour {
}
