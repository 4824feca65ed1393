/*
 * Scrolls the material's texture sideways, with the offset equal to elapsed time times velocidad.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class BackgroundHorizontalScroll : MonoBehaviour {

	public float velocidad;

	void Start () {
	
	}
	
	void FixedUpdate () {
		renderer.material.mainTextureOffset = new Vector2((Time.time) * velocidad,0f);
	}
}
