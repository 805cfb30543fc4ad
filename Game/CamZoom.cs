/*
 * Moves the object along its forward axis on scroll-wheel input, stopping zoom-in once local Z
 * reaches -lowerLimit and zoom-out once it reaches -upperLimit.
 */
using UnityEngine;

[System.Serializable]
public class CamZoom : MonoBehaviour 
{
	public float speed = 1000.0f;
	public float upperLimit = 90.0f;
	public int lowerLimit;
	
	private Vector3 moveDirection = Vector3.zero;
	
	public virtual void  Update (){
		
		// With lowerLimit 0 and upperLimit 90, scrolling in needs z below 0 and scrolling out
		// needs z above -90; with no scroll the method returns early.
		if(Input.GetAxis("Mouse ScrollWheel")>0) { if(!(transform.localPosition.z<-lowerLimit))return; }
		else if(Input.GetAxis("Mouse ScrollWheel")<0) { if(transform.localPosition.z<=-upperLimit)return; }
		else return;

		moveDirection = new Vector3 (0, 0, Input.GetAxis("Mouse ScrollWheel"));
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		
		transform.position += moveDirection * Time.deltaTime;
		
	}
	
	public virtual void  Main (){}
}
