/*
 * While the left mouse button is held, tilts the object by vertical mouse motion and keeps its
 * local X angle between lowerLimit and upperLimit.
 */
using UnityEngine;

[System.Serializable]
public class CamRotUpDown : MonoBehaviour 
{
	public int speed = 100;
	public int upperLimit = 90;
	public int lowerLimit = 10;

	public virtual void  Update (){
		float mouseMove=Input.GetAxis("Mouse Y");

		if(Input.GetMouseButton(0))
		{
			// Negative mouse motion raises the X angle, so it is refused once the angle is past
			// upperLimit; the check runs before rotating, so one frame's step can overshoot.
			if(!(mouseMove>0)) if(transform.localEulerAngles.x>upperLimit)return;
			if(!(mouseMove<0)) if(transform.localEulerAngles.x<lowerLimit)return;
			Vector3 rotationAmount = new Vector3(-mouseMove, 0, 0);
	       	transform.Rotate(rotationAmount * Time.deltaTime * speed);
	    }
	}
	public virtual void  Main (){}
}
