/*
 * Spins its object about the Y axis. While the left mouse button is held, horizontal mouse
 * movement turns it. Otherwise it turns steadily at 15 degrees per second.
 */
using System;
[Serializable]
public class RotateObjectAround : UnityEngine.MonoBehaviour
{
	public float SensitivityX;

	public bool ButtonDown;

	public RotateObjectAround()
	{
		this.SensitivityX = 2;
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			this.ButtonDown = true;
		}
		else if (UnityEngine.Input.GetMouseButtonUp(0))
		{
			this.ButtonDown = false;
		}
		if (this.ButtonDown)
		{
			// Mouse X is already per-frame movement, so this is not scaled by deltaTime.
			this.transform.Rotate(0, -UnityEngine.Input.GetAxis("Mouse X") * this.SensitivityX, 0);
		}
		if (!this.ButtonDown)
		{
			this.transform.Rotate(0, -15 * UnityEngine.Time.deltaTime, 0);
		}
	}

	public virtual void RotateSlider(float RotateSpeed)
	{
		this.SensitivityX = RotateSpeed;
	}

	public virtual void Main()
	{
	}

}
