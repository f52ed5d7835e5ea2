// Stand-in for the FPS kit that FPSInputController is built on: FPSController, GunHanddle and TouchScreenVal.
using UnityEngine;

public class FPSController : MonoBehaviour
{
	public float walkSpeed = 3, aimSensitivity = 0.2f;
	public int breath;

	// Walks the way the object faces: x sideways, z ahead.
	public void Move(Vector3 direction)
	{
		var yaw = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
		transform.position += yaw * direction * (walkSpeed * Time.deltaTime);
	}

	// Turns the view: yaw by x, pitch by y.
	public void Aim(Vector2 delta)
	{
		var e = transform.rotation.eulerAngles;
		transform.rotation = Quaternion.Euler(e.x - delta.y * aimSensitivity, e.y + delta.x * aimSensitivity, 0);
	}

	public void Holdbreath(int value) => breath = value;
}

public class GunHanddle : MonoBehaviour { }

// A screen area for touches; positions from the bottom left, as Input gives them.
public class TouchScreenVal
{
	readonly Rect area;

	public TouchScreenVal(Rect area) => this.area = area;

	// How far a touch moved inside the area this frame; zero when none did.
	public Vector2 OnDragDirection(bool moved)
	{
		foreach (var t in Input.touches)
			if (t.phase == TouchPhase.Moved && area.Contains(t.position)) return t.deltaPosition;
		return new Vector2(0, 0);
	}
}
