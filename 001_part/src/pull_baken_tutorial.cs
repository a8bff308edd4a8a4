/*
 * While the finger is down and create_baken_tutorial.onceTutor is false, drags the tutorial's
 * empty_rotator by the finger's offset from where the press began.
 */
using UnityEngine;

public class pull_baken_tutorial : MonoBehaviour {
	
	bool moveTol;
	Vector2 oldMousePos;
	Transform emptyRotTransform;
	Vector3 oldEmptyRotPos;
	bool once = true;
	
	void  Start (){
	
	}
	
	void  FixedUpdate (){
	
	}
	
	void  Update (){
		if(c_finger_tap.down && !create_baken_tutorial.onceTutor && once){
			moveTol = true;
			oldMousePos = c_finger_tap.trans.localPosition;
			emptyRotTransform = create_baken_tutorial.empty_rotator.transform;
			oldEmptyRotPos = emptyRotTransform.localPosition;
			once = false;
		}
	
		if(moveTol){
			// Assigning a Vector2 sets z to 0, and adding the starting position back restores the
			// original z.
			emptyRotTransform.localPosition = (new Vector2(-oldMousePos.x + c_finger_tap.trans.localPosition.x, -oldMousePos.y + c_finger_tap.trans.localPosition.y));
			emptyRotTransform.localPosition += oldEmptyRotPos;
		}
		if(!c_finger_tap.down){
			once = true;
			moveTol = false;
		}
	}
}
