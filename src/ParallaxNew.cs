/*
 * Scrolls the texture of the renderer's material sideways by speed per second, each frame.
 */
using UnityEngine;

public class ParallaxNew : MonoBehaviour {

	public float speed;

	void Update () {
		renderer.material.mainTextureOffset += new Vector2 (speed * Time.deltaTime, 0);
	}
}
