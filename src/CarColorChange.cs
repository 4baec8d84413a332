/*
 * Swaps textures on a car body and on its four tire objects. Each colour method puts one texture
 * field into the main texture of the Car renderer's material. The two tire methods put one shared
 * texture on all four tires in turn. No state is kept between calls, so whichever method ran last
 * decides the look, and body and tires change independently.
 */
using System;
[Serializable]
public class CarColorChange : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Needs a Renderer component, which every colour method looks up again on each call rather
	/// than caching.
	/// </summary>
	public UnityEngine.GameObject Car;

	public UnityEngine.GameObject TireFL;
	public UnityEngine.GameObject TireFR;
	public UnityEngine.GameObject TireRL;
	public UnityEngine.GameObject TireRR;

	/// <summary>
	/// Assigned in the inspector; if one is left empty, its method sets mainTexture to null instead
	/// of failing.
	/// </summary>
	public UnityEngine.Texture2D StandardBlack;
	public UnityEngine.Texture2D StandardBlue;
	public UnityEngine.Texture2D StandardGray;
	public UnityEngine.Texture2D StandardGreen;
	public UnityEngine.Texture2D StandardLightBlue;
	public UnityEngine.Texture2D StandardOrange;
	public UnityEngine.Texture2D StandardPink;
	public UnityEngine.Texture2D StandardPurple;
	public UnityEngine.Texture2D StandardRed;
	public UnityEngine.Texture2D StandardWhite;
	public UnityEngine.Texture2D StandardYellow;
	public UnityEngine.Texture2D TireSilver;
	public UnityEngine.Texture2D TireBlack;

	public CarColorChange()
	{
	}

	public virtual void Black()
	{
		// Reading material gives this renderer its own copy of the material, so the new texture
		// shows only on this car and not on other objects sharing the material.
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardBlack;
	}

	public virtual void Blue()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardBlue;
	}

	public virtual void Gray()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardGray;
	}

	public virtual void Green()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardGreen;
	}

	public virtual void LightBlue()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardLightBlue;
	}

	public virtual void Orange()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardOrange;
	}

	public virtual void Pink()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardPink;
	}

	public virtual void Purple()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardPurple;
	}

	public virtual void Red()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardRed;
	}

	public virtual void White()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardWhite;
	}

	public virtual void Yellow()
	{
		this.Car.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.StandardYellow;
	}

	public virtual void Tire_Silver()
	{
		// The four tires are set one after another, so all four fields must be assigned and have a
		// Renderer, or the call stops partway with earlier tires already changed.
		this.TireFL.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireSilver;
		this.TireFR.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireSilver;
		this.TireRL.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireSilver;
		this.TireRR.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireSilver;
	}

	public virtual void Tire_Black()
	{
		this.TireFL.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireBlack;
		this.TireFR.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireBlack;
		this.TireRL.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireBlack;
		this.TireRR.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.TireBlack;
	}

	public virtual void Main()
	{
	}

}
