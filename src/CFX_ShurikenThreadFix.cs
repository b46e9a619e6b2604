using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	#region Public variables
	#endregion
	#region Private variables
	private ParticleSystem[] systems;
	#endregion
	#region MonoBehaviour methods
	// Use this for initialization
	void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		// Emission stays off until WaitFrame turns it back on one frame later.
		foreach (ParticleSystem ps in systems) ps.enableEmission = false;
		// Started by name, so renaming WaitFrame breaks it without a compile error.
		StartCoroutine("WaitFrame");
	}
	#endregion
	#region Other methods
	IEnumerator WaitFrame()
	{
		yield return null;
		//wait a frame to make sure positions update properly when rigidbody or other extenal components are used
		foreach (ParticleSystem ps in systems)
		{
			ps.enableEmission = true;
			ps.Play(true);
		}
	}
	#endregion
}
