/*
 * Moves a CharacterController with the T, G, F and H keys and jumps on the Jump button, reading
 * input only while grounded and applying gravity on every physics step.
 */
using UnityEngine;
	
[System.Serializable]
public class SimpleMover : MonoBehaviour 
{
    
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	
	private Vector3 moveDirection = Vector3.zero;
		
	public virtual bool  IsMoving (){return (moveDirection.x!=0)||(moveDirection.z!=0);}

	public virtual void  FixedUpdate (){
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		if (controller.isGrounded) {
			int moveX = 0;
			int moveZ = 0;
			// T wins over G and H wins over F when both are held; diagonal moves run at about 1.41
			// times speed.
			if(Input.GetKey("t")) moveZ=1;
			else if(Input.GetKey("g")) moveZ=-1;
			if(Input.GetKey("h")) moveX=1;
			else if(Input.GetKey("f")) moveX=-1;
			moveDirection = new Vector3(moveX, 0, moveZ);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			// The jump velocity loses one step of gravity before the move below.
			if (Input.GetButton("Jump")) moveDirection.y = jumpSpeed;
		}
		// In the air the last grounded velocity is kept, so horizontal motion and the jump arc go
		// on without steering.
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}
	public virtual void  Main (){}
}
