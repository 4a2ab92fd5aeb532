/*
 * Scrolls the main texture each frame by setting its offset to elapsed time times the per-axis
 * rates.
 */
using UnityEngine;

public class ScrollTexture : MonoBehaviour
{
	public float Scrollx = 0.5f ;
	public float Scrolly = 0.5f ;
	
	void Update()
	{
		float OffsetX = Time.time * Scrollx ;
		float OffsetY = Time.time * Scrolly ;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2( OffsetX , OffsetY );
	}
}
