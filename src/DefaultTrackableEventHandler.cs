/*
 * Shows this target's child renderers and colliders while the tracker reports it detected, tracked
 * or extended tracked, and hides them otherwise. When found, it deactivates the four other target
 * objects, chosen by this GameObject's tag, and sends Opcion(1) to the object tagged Screen. The
 * inicio flag records that a tag matched. On loss, that flag lets the five targets be reactivated
 * and the Screen, Lluvia, Nieve, NubeElectrica and Rayo objects get their reset messages once per
 * found-and-lost cycle. No callback arrives unless Start has registered the handler.
 */
using UnityEngine;

public class DefaultTrackableEventHandler : MonoBehaviour,
                                            ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES
    TrackableBehaviour mTrackableBehaviour;
    #endregion // PRIVATE_MEMBER_VARIABLES
    
    /// <summary>
    /// Assigned in the Inspector; every branch below touches four of these and the restore block
    /// touches all five, so each must be set.
    /// </summary>
    public GameObject target1, target2, target3, target4, target5;
    /// <summary>
    /// True from a tag-matched find until the next loss; a loss with no prior match skips the
    /// restore block entirely.
    /// </summary>
    private bool inicio;
    

    #region UNTIY_MONOBEHAVIOUR_METHODS

    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // A Unity object tests false when missing, so without a TrackableBehaviour on this
        // GameObject the handler is never registered and never called.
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
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
		    newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            // The tag says which target this is: its own object stays active while the other four
            // are hidden. A tag matching none of the five leaves inicio unchanged.
            if(this.gameObject.tag == "Target 1")
            {
                target2.SetActive(false);
                target3.SetActive(false);
                target4.SetActive(false);
                target5.SetActive(false);
                inicio = true;
            }
            else if(this.gameObject.tag == "Target 2")
            {   
                target1.SetActive(false);
                target3.SetActive(false);
                target4.SetActive(false);
                target5.SetActive(false);
                inicio = true;
            }
            else if(this.gameObject.tag == "Target 3")
            {
                target1.SetActive(false);
                target2.SetActive(false);
                target4.SetActive(false);
                target5.SetActive(false);
                inicio = true;
            }
            else if(this.gameObject.tag == "Target 4")
            {
                target1.SetActive(false);
                target2.SetActive(false);
                target3.SetActive(false);
                target5.SetActive(false);
                inicio = true;
            }
            else if(this.gameObject.tag == "Target 5")
            {
                target1.SetActive(false);
                target2.SetActive(false);
                target3.SetActive(false);
                target4.SetActive(false);
                inicio = true;
            }
            // Sent on every found status, even with no tag match; FindGameObjectWithTag returns
            // null when nothing has the tag, so a Screen object must exist.
            GameObject.FindGameObjectWithTag("Screen").SendMessage("Opcion",1);    
		    
            OnTrackingFound();
        }
        else
        {
            // Any other status lands here, but the shared objects are only restored if this target
            // was the one that hid them.
            if(inicio)
            {
                target1.SetActive(true);
                target2.SetActive(true);
                target3.SetActive(true);
                target4.SetActive(true);
                target5.SetActive(true);
                GameObject.FindGameObjectWithTag("Screen").SendMessage("Opcion",-1);
                
                GameObject.FindGameObjectWithTag("Screen").SendMessage("UpdateTarget");
                // Each of these tags must be on an object in the scene, since a null result from
                // FindGameObjectWithTag cannot receive SendMessage.
                GameObject.FindGameObjectWithTag("Lluvia").SendMessage("Apagar");
                GameObject.FindGameObjectWithTag("Nieve").SendMessage("Apagar");
                GameObject.FindGameObjectWithTag("NubeElectrica").SendMessage("Apagar");
                GameObject.FindGameObjectWithTag("Rayo").SendMessage("Apagar");
                inicio = false;
            }
            OnTrackingLost();
        }
    }

    #endregion // PUBLIC_METHODS



    #region PRIVATE_METHODS


    private void OnTrackingFound()
    {
        // Passing true also collects components on inactive children.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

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

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
       
    }


    /// <summary>
    /// Mirrors OnTrackingFound with enabled set to false; it runs on every non-found status,
    /// whether or not inicio was set.
    /// </summary>
    private void OnTrackingLost()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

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
        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }

    #endregion // PRIVATE_METHODS
}
