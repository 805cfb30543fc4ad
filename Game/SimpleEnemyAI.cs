/*
 * Drives a CharacterController in a circle while grounded, turning a fixed angle each physics
 * step, and applies gravity on every step so it falls when airborne.
 */
using UnityEngine;
	
[System.Serializable]
public class SimpleEnemyAI : MonoBehaviour 
{
    
	public float speed = 6.0f;
	public float gravity = 20.0f;
	public float circularMovementRadius = 3.0f;
	public bool move = true;
	
	private Vector3 moveDirection = Vector3.zero;
	private float circularMoveAngle;
	
	/// <summary>
	/// Stays true in the air, because moveDirection keeps its last grounded x and z.
	/// </summary>
	public virtual bool  IsMoving (){return (moveDirection.x!=0)||(moveDirection.z!=0);}

	public virtual void  FixedUpdate (){
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		if (controller.isGrounded) {
			// Adds 0.1 radians per grounded step, so a full circle takes about 63 steps, then
			// wraps by 2π once the angle passes it.
			if(circularMoveAngle<=Mathf.PI*2.0f) circularMoveAngle+=0.1f;
			else circularMoveAngle-=Mathf.PI*2.0f;
			
			if(move)
			{
				// Horizontal speed is circularMovementRadius times speed, which is 18 units per
				// second with the defaults.
				moveDirection = new Vector3(Mathf.Cos(circularMoveAngle)*circularMovementRadius, 0, Mathf.Sin(circularMoveAngle)*circularMovementRadius);
			
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
			else moveDirection = Vector3.zero;
		}
		// Gravity builds up in y between grounded steps; each grounded step rebuilds the vector,
		// which resets y.
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}
	public virtual void  Main (){}
}
