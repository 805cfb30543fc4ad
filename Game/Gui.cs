/*
 * Draws two help labels at fixed positions on every GUI pass; ExecuteInEditMode makes them show in
 * the editor as well as in play mode.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode()]
public class Gui : MonoBehaviour 
{
	public virtual void  OnGUI (){
		// Rect values are screen pixels measured from the top-left corner.
		GUI.Label (new Rect (10, 10, 200, 50),"WASD to move the camera\nmouse wheel to zoom\ncursor keys to move the box");
		GUI.Label (new Rect (10, 90, 200, 250),"Note: My game is a turn-based strategy game so it needs to reset the fog all in one go (at the end of every turn). This would be different from an RTS game where the fog in recently visited places would reset one after the other.");
	}
	public virtual void  Main (){}
}
