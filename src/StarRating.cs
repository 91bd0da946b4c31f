/*
 * Shows a rating of 0 to 3 by swapping this object's GUITexture image to the matching star
 * texture.
 */
using UnityEngine;

public class StarRating : MonoBehaviour {
	public Texture2D StarTexture0;
	public Texture2D StarTexture1;
	public Texture2D StarTexture2;
	public Texture2D StarTexture3;
	/// <summary>
	/// A Ctrl value outside 0 to 3 matches no branch and leaves the current texture in place.
	/// </summary>
	public virtual void ShowStar(int Ctrl)
	{
	if(Ctrl == 3) this.guiTexture.texture = StarTexture3;
	if(Ctrl == 2) this.guiTexture.texture = StarTexture2;
	if(Ctrl == 1) this.guiTexture.texture = StarTexture1;
	if(Ctrl == 0) this.guiTexture.texture = StarTexture0;
	}
}
