// Stand-in for the Vuforia (QCAR 3) AR library (not Vuforia): the types the scripts in src/ use,
// in the global namespace as they expect. It tracks nothing; the host reports each trackable's
// status, and the camera device only keeps its direction and whether it runs.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface ITrackableEventHandler
{
	void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}

public abstract class TrackableBehaviour : MonoBehaviour
{
	public enum Status { UNKNOWN, UNDEFINED, NOT_FOUND, DETECTED, TRACKED, EXTENDED_TRACKED }

	readonly List<ITrackableEventHandler> manejadores = new List<ITrackableEventHandler>();
	Status estado = Status.UNKNOWN;

	public string TrackableName { get; set; }

	public void RegisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
	{
		manejadores.Add(trackableEventHandler);
	}

	// The host's call: the camera now sees this trackable with status nuevo.
	public void Informar(Status nuevo)
	{
		Status anterior = estado;
		estado = nuevo;
		foreach (ITrackableEventHandler m in manejadores.ToArray()) {
			try {
				m.OnTrackableStateChanged(anterior, nuevo);
			} catch (Exception e) {
				Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + m.GetType().Name + ".OnTrackableStateChanged");
			}
		}
	}
}

public abstract class ImageTargetAbstractBehaviour : TrackableBehaviour { }
public abstract class CylinderTargetAbstractBehaviour : TrackableBehaviour { }
public abstract class MultiTargetAbstractBehaviour : TrackableBehaviour { }
public abstract class MarkerAbstractBehaviour : TrackableBehaviour { }
public abstract class WordAbstractBehaviour : TrackableBehaviour { }
public abstract class PropAbstractBehaviour : TrackableBehaviour { }
public abstract class SurfaceAbstractBehaviour : TrackableBehaviour { }

public abstract class BGRenderingAbstractBehaviour : MonoBehaviour { }
public abstract class CloudRecoAbstractBehaviour : MonoBehaviour { }
public abstract class KeepAliveAbstractBehaviour : MonoBehaviour { }
public abstract class SetBGCameraLayerAbstractBehaviour : MonoBehaviour { }
public abstract class SmartTerrainAbstractBehaviour : MonoBehaviour { }
public abstract class TextRecoAbstractBehaviour : MonoBehaviour { }
public abstract class TurnOffAbstractBehaviour : MonoBehaviour { }
public abstract class UserDefinedTargetBuildingAbstractBehaviour : MonoBehaviour { }
public abstract class VirtualButtonAbstractBehaviour : MonoBehaviour { }
public abstract class WebCamAbstractBehaviour : MonoBehaviour { }

public abstract class MaskOutAbstractBehaviour : MonoBehaviour
{
	public Material maskMaterial;
}

public abstract class QCARAbstractBehaviour : MonoBehaviour
{
	protected AndroidUnityPlayer mAndroidUnityPlayer;
}

public class CameraDevice
{
	public enum CameraDirection { CAMERA_DEFAULT, CAMERA_BACK, CAMERA_FRONT }

	public static CameraDevice Instance { get; internal set; } = new CameraDevice();

	public CameraDirection Direccion { get; private set; }
	// The stand-in plays a running tracker, so the camera runs from the start.
	public bool Funcionando { get; private set; } = true;

	public bool Init(CameraDirection cameraDirection)
	{
		Direccion = cameraDirection;
		return true;
	}

	public bool Start()
	{
		return Funcionando = true;
	}

	public bool Stop()
	{
		Funcionando = false;
		return true;
	}
}

public static class QCARRuntimeUtilities
{
	public static bool IsQCAREnabled() => true;
}

public interface IBehaviourComponentFactory { }

public static class BehaviourComponentFactory
{
	public static IBehaviourComponentFactory Instance { get; set; }
}

// These three stand beside the scripts in a Vuforia project; here they are plain.
public class VuforiaBehaviourComponentFactory : IBehaviourComponentFactory { }

public class AndroidUnityPlayer { }

public class WireframeBehaviour : MonoBehaviour { }
