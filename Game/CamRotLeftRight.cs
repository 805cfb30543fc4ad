/*
 * Turns the object about its local Y axis by horizontal mouse motion, scaled by speed, but only
 * while the CamRot axis is positive.
 */
using UnityEngine;

[System.Serializable]
public class CamRotLeftRight : MonoBehaviour 
{
	public int speed = 100;
	public virtual void  Update (){
		if(Input.GetAxis("CamRot")>0)
		{
			Vector3 rotationAmount = new Vector3(0, Input.GetAxis ("Mouse X"), 0);
	       	transform.Rotate(rotationAmount * Time.deltaTime * speed);
       	}
       	
	}
	
	public virtual void  Main (){}
}
