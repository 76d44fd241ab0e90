/*
 * Positions GUI textures by screen percentage. GUIRelative turns a fraction of the screen width or
 * height into a pixel offset, negated for Right or Bottom anchors. UI scales its texture's inset
 * size once in Awake against a 1920 by 1200 reference. Then every Update it sets the inset's x and
 * y from those offsets.
 */
using UnityEngine;
using System;

public static class GUIRelative {
    /// <summary>
    /// A width of 800 with an offset of 0.1 gives 80, or -80 when anchored Right.
    /// </summary>
    public static float xPercentFrom(MUIxAnchor anchor, float width, float percentOffset) {
        float x = width * percentOffset;
        if(anchor == MUIxAnchor.Right)
            x = -x;
        return x;
    }
    
    public static float yPercentFrom(MUIyAnchor anchor, float height, float percentOffset) {
        float y = height * percentOffset;
        if(anchor == MUIyAnchor.Bottom)
            y = -y;
        return y;
    }
}

 [System.Serializable]
public class UI : MonoBehaviour 
{
	private GUITexture texture;
	public float xpercentage;
	public float ypercentage;
	public MUIxAnchor anchorx;
	public MUIyAnchor anchory;
	public System.Object resolution;
	public float x;
	public float y;	
	public void Awake() 
	{ 
		if(texture==null)	
		texture = (GUITexture) GetComponent(typeof(GUITexture));
		resolution = new Vector2(Screen.width, Screen.height);
		x = Screen.width / 1920.0f;
		y = Screen.height / 1200.0f ;
		Rect inset = texture.pixelInset;
		inset.width = texture.pixelInset.width * x;
		texture.pixelInset = inset;
		inset = texture.pixelInset;
		inset.height = texture.pixelInset.height * y;
		texture.pixelInset = inset;
		 
	
		
	}
	
	
	
	/// <summary>
	/// Position is recomputed from the current screen size every frame, but the size is scaled only
	/// once in Awake.
	/// </summary>
	public void Update () 
	{
		float posX = GUIRelative.xPercentFrom(anchorx, Screen.width, xpercentage);
		Rect inset = texture.pixelInset;
		inset.x = posX;
		texture.pixelInset = inset;
		float posY = GUIRelative.yPercentFrom(anchory, Screen.height, ypercentage);
		inset = texture.pixelInset;
		inset.y = posY;
		texture.pixelInset = inset;
		 
	}
}
