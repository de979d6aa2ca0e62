/*
 * Registers with the TrackableBehaviour on this GameObject. When the target is detected or
 * tracked, it switches on the renderers, colliders and WireframeBehaviour components of its
 * children. Any other status switches them off. It then broadcasts LluviaEnabled and NieveEnabled
 * with the same flag, so any Lluvia or Nieve script on this object or its children learns whether
 * its button may act.
 */
using UnityEngine;
 
/// <summary>
/// Shows or hides this object's children, including WireframeBehaviour components, and tells
/// them with LluviaEnabled and NieveEnabled, which only rain and snow children receive. Unlike the
/// default handler, it leaves other scenes alone.
/// </summary>
public class WireframeTrackableEventHandler : MonoBehaviour,
                                              ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES
    private TrackableBehaviour mTrackableBehaviour;
    #endregion // PRIVATE_MEMBER_VARIABLES
    
    
    
    #region UNTIY_MONOBEHAVIOUR_METHODS
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // A missing TrackableBehaviour tests false, leaving the handler unregistered and never
        // called.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }
    #endregion // UNTIY_MONOBEHAVIOUR_METHODS
    
    
    
    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // EXTENDED_TRACKED is not listed, so extended tracking takes the OnTrackingLost path here,
        // unlike in DefaultTrackableEventHandler.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }
    
    #endregion // PUBLIC_METHODS
    
    
    
    #region PRIVATE_METHODS
    private void OnTrackingFound()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        // Collected with includeInactive true, like the renderers and colliders, so components on
        // inactive children are switched too.
        WireframeBehaviour[] wireframeBehaviourComponents =
                                           GetComponentsInChildren<WireframeBehaviour>(true);

        // Enable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = true;
        }

        // Enable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = true;
        }
        
        // Enable WireframeBehaviour rendering:
        foreach (WireframeBehaviour component in wireframeBehaviourComponents)
        {
            component.enabled = true;
        }

        // DontRequireReceiver keeps objects without these methods from raising errors. Lluvia and
        // Nieve set their visible flag to true, and only then do their buttons toggle the effects.
        BroadcastMessage("LluviaEnabled", true, SendMessageOptions.DontRequireReceiver);
        BroadcastMessage("NieveEnabled", true, SendMessageOptions.DontRequireReceiver);

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }


    private void OnTrackingLost()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        WireframeBehaviour[] wireframeBehaviourComponents =
                                            GetComponentsInChildren<WireframeBehaviour>(true);

        // Disable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = false;
        }

        // Disable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = false;
        }
        
        // Disable WireframeBehaviour rendering:
        foreach (WireframeBehaviour component in wireframeBehaviourComponents)
        {
            component.enabled = false;
        }

        // With false, Lluvia and Nieve return to the off state, stop emission and send the
        // stop-sound message to MainCamera.
        BroadcastMessage("LluviaEnabled", false, SendMessageOptions.DontRequireReceiver);
        BroadcastMessage("NieveEnabled", false, SendMessageOptions.DontRequireReceiver);

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }

    #endregion // PRIVATE_METHODS
}
