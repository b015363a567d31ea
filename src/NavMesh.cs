/*
 * Each frame, steers this object's NavMeshAgent toward the Target's current position.
 */
using UnityEngine;

public class NavMesh : MonoBehaviour 
{
	public Transform Target;  
	NavMeshAgent NavComponent;	

	void Start () 
	{
		NavComponent = transform.GetComponent<NavMeshAgent>();
	}

	void Update () 
	{
		NavComponent.SetDestination(Target.position);
	}
}
