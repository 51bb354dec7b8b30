/*
 * Simulates smoothed Horizontal and Vertical input axes for touch controls. Each on-screen control
 * reports its pressed state, target value and ramp rate through a setter. Update then steps each
 * axis toward the active target, or back to zero, at a limited rate per frame, and GetAxis reads
 * the current values by name.
 */
using UnityEngine;

public class TouchInputManager : MonoBehaviour {

	private bool isRace;
	private bool isReverse;
	private bool isSteerRight;
	private bool isSteerLeft;

	private float horizontalAxisPosFinalValue;
	private float horizontalAxisNegFinalValue;
	private float verticalAxisPositiveFinalValue;
	private float verticalAxisNegativeFinalValue;

	private float horizontalAxisCurrentValue;
	private float verticalAxisCurrentValue;

	private float sensitivityX;
	private float sensitivityY;

	private string axisName;

	/// <summary>
	/// Fire1 must be held for any control to act, and releasing it ramps both axes to zero. For
	/// example, with sensitivityY 3 at 60 fps, vertical moves 0.05 per frame, so going from 0 to 1
	/// takes about 20 frames.
	/// </summary>
	private void Update() {

		if (Input.GetButton ("Fire1")) {
			// If race and reverse are both set, race wins. Steer right likewise wins over steer
			// left.
			if (isRace) {
				verticalAxisCurrentValue = Mathf.MoveTowards (verticalAxisCurrentValue, verticalAxisPositiveFinalValue, sensitivityY * Time.deltaTime);
			} else if (isReverse) {
				verticalAxisCurrentValue = Mathf.MoveTowards (verticalAxisCurrentValue, verticalAxisNegativeFinalValue, sensitivityY * Time.deltaTime);
			} else {
				verticalAxisCurrentValue = Mathf.MoveTowards (verticalAxisCurrentValue, 0, sensitivityY * Time.deltaTime);
			}

			if (isSteerRight) {
				horizontalAxisCurrentValue = Mathf.MoveTowards (horizontalAxisCurrentValue, horizontalAxisPosFinalValue, sensitivityX * Time.deltaTime);
			} else if (isSteerLeft) {
				horizontalAxisCurrentValue = Mathf.MoveTowards (horizontalAxisCurrentValue, horizontalAxisNegFinalValue, sensitivityX * Time.deltaTime);
			} else {
				horizontalAxisCurrentValue = Mathf.MoveTowards (horizontalAxisCurrentValue, 0, sensitivityX * Time.deltaTime);
			}
		} else {
			horizontalAxisCurrentValue = Mathf.MoveTowards (horizontalAxisCurrentValue, 0, sensitivityX * Time.deltaTime);
			verticalAxisCurrentValue = Mathf.MoveTowards (verticalAxisCurrentValue, 0, sensitivityY * Time.deltaTime);
		}
	}

	/// <summary>
	/// Each setter overwrites the sensitivity shared by its axis, so the last control to report
	/// sets the ramp rate for both directions of that axis.
	/// </summary>
	public void FncRace(bool _pointerOver, float _axisValue, float _sensitivity, string _axisName) {
		isRace = _pointerOver;
		verticalAxisPositiveFinalValue = _axisValue;
		sensitivityY = _sensitivity;
		axisName = _axisName;
	}
	public void FncReverse(bool _pointerOver, float _axisValue, float _sensitivity, string _axisName) {
		isReverse = _pointerOver;
		verticalAxisNegativeFinalValue = _axisValue;
		sensitivityY = _sensitivity;
		axisName = _axisName;
	}
	public void FncSteerRight(bool _pointerOver, float _axisValue, float _sensitivity, string _axisName) {
		isSteerRight = _pointerOver;
		horizontalAxisPosFinalValue = _axisValue;
		sensitivityX = _sensitivity;
		axisName = _axisName;
	}
	public void FncSteerLeft(bool _pointerOver, float _axisValue, float _sensitivity, string _axisName) {
		isSteerLeft = _pointerOver;
		horizontalAxisNegFinalValue = _axisValue;
		sensitivityX = _sensitivity;
		axisName = _axisName;
	}

	/// <summary>
	/// Any name other than exactly Horizontal or Vertical yields 0, and the match is
	/// case-sensitive.
	/// </summary>
	public float GetAxis(string _axisName) {
		if (_axisName == "Horizontal") {
			return horizontalAxisCurrentValue;
		} else if (_axisName == "Vertical") {
			return verticalAxisCurrentValue;
		} else {
			return 0f;
		}
	}
}
