/*
 * Shows one cell of a sprite sheet at a time by moving and scaling the material's main texture,
 * and Update picks the cell from elapsed time. Start calls HideBanner on
 * AdsManager.SharedObject().
 */
using UnityEngine;
[System.Serializable]

public class AnimateLoadingSprite : MonoBehaviour
{
	public int colCount = 4;
	public int rowCount = 4;
	 
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	 
	public  int totalCells = 16;
	public  int fps = 10;
	public Vector2 offset;
    public GUIStyle labelFont;
    

	public virtual void  Start (){
		AdsManager.SharedObject().HideBanner();
	}
	
	public virtual void  Update (){
		
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
		
		}
	
	public virtual void  SetSpriteAnimation ( int colCount , int rowCount , int rowNumber , int colNumber , int totalCells , int fps  ){
		// At fps 10 and 2.35 seconds the index is 23, which wraps to 7 of 16; with 4 columns that
		// is column 3, row 1, giving offset (0.75, 0.5) and scale 0.25.
		int index = (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		// Size of every cell
        float sizeCelly = 1.0f / rowCount;
        float sizeCellX = 1.0f / colCount;
		Vector2 size = new Vector2(sizeCellX,sizeCelly);
		//Split into horizontal and vertical index
		var uIndex = index % colCount;
		var vIndex = index / colCount;
		// Build Offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		offset = new Vector2((uIndex+colNumber) * size.x, 1.0f - size.y-(vIndex + rowNumber) * size.y);
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale  ("_MainTex", size);
	}
}
