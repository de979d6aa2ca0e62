using UnityEngine;

/// <summary>
///   <para>Provides a user-defined target building API.</para>
/// </summary>
public class UserDefinedTargetBuildingBehaviour : UserDefinedTargetBuildingAbstractBehaviour {
}
