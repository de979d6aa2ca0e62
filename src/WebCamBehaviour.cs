using UnityEngine;

/// <summary>
///   <para>Configures the BackgroundPlane and WebCamAbstractBehaviour properties.</para>
/// </summary>
[RequireComponent(typeof(Camera))]
public class WebCamBehaviour : WebCamAbstractBehaviour
{
}
