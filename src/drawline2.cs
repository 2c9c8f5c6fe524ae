using UnityEngine;

/// <summary>
/// On the line maker: while enabled and the left button is held, adds the mouse's world point to
/// the line each frame. collide turns it off on a crash and ClickEnableLineMaker back on.
/// </summary>
public class drawline2 : MonoBehaviour {

	LineRenderer line;

	void Start () {
		line = GetComponent<LineRenderer>();
	}

	void Update () {
		if (Input.GetMouseButton(0)) {
			line.positionCount++;
			line.SetPosition(line.positionCount - 1, Camera.main.ScreenToWorldPoint(Input.mousePosition));
		}
	}
}
