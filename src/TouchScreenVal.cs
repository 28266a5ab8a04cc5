using System;
using UnityEngine;

/// <summary>
/// An on-screen button: a rectangle in screen pixels (origin bottom left, as touches are reported)
/// and the texture drawn over it.
/// </summary>
[Serializable]
public class TouchScreenVal
{
	public Rect ButtonArea;
	public Texture2D ImgButton;

	public TouchScreenVal()
	{
	}

	public TouchScreenVal(Rect area)
	{
		ButtonArea = area;
	}

	/// <summary>True on the frame a touch begins inside the button.</summary>
	public bool OnTouchPress()
	{
		return Input.GetMouseButtonDown(0) && ButtonArea.Contains(Input.mousePosition);
	}

	public void Draw()
	{
		GUI.DrawTexture(ButtonArea, ImgButton);
	}
}
