using UnityEngine;

/// <summary>
///   <para>This MonoBehaviour implements the Cloud Reco functionality.</para>
/// </summary>
public class CloudRecoBehaviour : CloudRecoAbstractBehaviour {
}
