// Stand-in for the 2D Toolkit (tk2d) sprite and button, written for this project from the calls
// the scripts make. Nothing is drawn: a sprite is the name it shows and a colour.
using System;
using UnityEngine;

/// <summary>
/// The names of the sprites in a collection, in id order.
/// </summary>
public class tk2dSpriteCollectionData
{
	public string[] spriteNames = new string[0];
}

[RequireComponent (typeof (Renderer))]
public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData ();
	public int spriteId;
	/// <summary>
	/// An alpha of 0 hides the sprite.
	/// </summary>
	public Color color = Color.white;

	/// <summary>
	/// The id of the named sprite in the collection, else -1.
	/// </summary>
	public int GetSpriteIdByName (string name)
	{
		return Array.IndexOf (Collection.spriteNames, name);
	}

	public void SetSprite (int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

/// <summary>
/// A press and release on the button while it is enabled sends its message to the target object.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	bool pressed;

	void OnMouseDown ()
	{
		pressed = enabled;
	}

	void OnMouseUp ()
	{
		if (pressed && enabled && targetObject != null)
			targetObject.SendMessage (messageName);
		pressed = false;
	}
}
