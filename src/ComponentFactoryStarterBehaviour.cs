using UnityEngine;

/// <summary>
/// This MonoBehaviour registers the concrete implementation of the
/// IBehaviourComponentFactory to be used in order to instantiate all Vuforia
/// related MonoBehaviours at runtime.
///
/// NOTE: This MonoBehaviour must be executed before any other Vuforia related
/// MonoBehaviour. Therefore, the script execution order needs to be changed
/// accordingly by including this script in Edit -> Project Settings ->
/// Script Execution Order.
/// </summary>
public class ComponentFactoryStarterBehaviour : MonoBehaviour
{

	void Awake()
	{
		
            // Set in Awake, the earliest callback, so the factory is in place before the Vuforia
            // behaviours ordered after this one run.
            BehaviourComponentFactory.Instance = new VuforiaBehaviourComponentFactory();
		
	}
}
