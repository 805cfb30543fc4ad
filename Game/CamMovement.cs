/*
 * Moves the object across its own local X and Z axes from the Horizontal and Vertical input axes,
 * at up to speed units per second.
 */
using UnityEngine;

[System.Serializable]
public class CamMovement : MonoBehaviour 
{
	public float speed = 30.0f;
	
	private Vector3 moveDirection = Vector3.zero;
	
	public virtual void  FixedUpdate (){
					
		moveDirection = new Vector3 (Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		
		transform.position += moveDirection * Time.deltaTime;
		
	}
	public virtual void  Main (){}
}
