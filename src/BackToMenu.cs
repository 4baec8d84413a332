/*
 * Loads scenes by name through Application.LoadLevel: Back opens the menu scene, and the other two
 * open the presentation scenes.
 */
using System;
[Serializable]
public class BackToMenu : UnityEngine.MonoBehaviour
{
	public BackToMenu()
	{
	}

	public virtual void Back()
	{
		UnityEngine.Application.LoadLevel("Menu");
	}

	public virtual void ToStandard()
	{
		UnityEngine.Application.LoadLevel("Presentation - Standard");
	}

	public virtual void ToRacer()
	{
		UnityEngine.Application.LoadLevel("Presentation - Racer");
	}

	public virtual void Main()
	{
	}

}
