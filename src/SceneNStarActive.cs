/*
 * Shows one of four star textures on this GUITexture, chosen by isOn 0 to 3 at Start or through
 * ActivateS; any other value keeps the current texture.
 */
using UnityEngine;

public class SceneNStarActive : MonoBehaviour
{
	
	public Texture2D StarTexture0;
	public Texture2D StarTexture1;
	public Texture2D StarTexture2;
	public Texture2D StarTexture3;
	public int isOn;

public void Start ()
{
	ActivateS(isOn);
}

public void ActivateS (int xON)
{
	isOn = xON;
	if (isOn==1)
	{
		guiTexture.texture = StarTexture1;
	}
	if (isOn==2)
	{
		guiTexture.texture = StarTexture2;
	}
	if (isOn==3)
	{
		guiTexture.texture = StarTexture3;
	}
	if (isOn==0)
	{
		guiTexture.texture = StarTexture0;
	}
}

}
