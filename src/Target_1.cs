using UnityEngine;

public class Target_1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update (){
		// This logs every frame while the object is active.
		Debug.Log("Target 1");
	}
}
