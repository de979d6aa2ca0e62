using UnityEngine;

/// <summary>
///   <para>Represents a scanned text as recognized by Vuforia.</para>
/// </summary>
public class WordBehaviour : WordAbstractBehaviour {
}
