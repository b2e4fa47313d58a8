/*
 * Watches a tk2d sprite and text mesh on the same object and rebuilds them when animated values
 * change, since the animation system does not call tk2d's rebuild.
 */
using UnityEngine;

public class tk2dAnimationAdapter : MonoBehaviour {

	private tk2dBaseSprite sprite;
	private tk2dTextMesh textMesh;
	/// <summary>
	/// The last sprite values that were built; a change against these triggers Build.
	/// </summary>
	private Color color = Color.white;
	private Vector3 scale = Vector3.one;
	/// <summary>
	/// Public so an animation can drive them; DoUpdate copies them into the text mesh.
	/// </summary>
	public Color textColor = Color.white;
	public Vector3 textScale = Vector3.one;
	void Start () 
	{
		sprite = GetComponent<tk2dBaseSprite>();
		textMesh = GetComponent<tk2dTextMesh>();
		if(sprite!=null)
		{
			color = sprite.color;
			scale = sprite.scale;
		}
		if(textMesh!=null)
		{
			textColor = textMesh.color;
			textScale = textMesh.scale;
		}
	}
	void Update () 
	{
		this.DoUpdate();
	}
	private void DoUpdate()
	{
		if(sprite!=null)
		{
			// The sprite is compared with its own last built state, so any change made to it is
			// rebuilt once.
			if(sprite.color!=color || sprite.scale!=scale)
			{
				color = sprite.color;
				scale = sprite.scale;
				sprite.Build();
			}
		}
		if(textMesh!=null)
		{
			// Unlike the sprite, the text mesh takes values from the public fields, which are
			// seeded from the mesh in Start.
			if(textMesh.color!=textColor || textMesh.scale!=textScale)
			{
				textMesh.color = textColor;
				textMesh.scale = textScale;
				textMesh.Commit();
			}
		}
	}
}
