/*
 * Draws a full-screen window that lists other games, one row per icon, each with a heading, a
 * detail line and a Download button that opens that row's link. Update reads a single touch to
 * drag the list, fling it with decaying speed after release, or log a tapped row, and it writes
 * the same scrollPosition that the scroll view uses. OnGUI rebuilds windowRect, listSize and the
 * outerRect the list is drawn in every frame, and the touch hit tests in Update read the values
 * left by the previous OnGUI pass. A back button or the Android back key loads a menu scene.
 */
using UnityEngine;
[System.Serializable]
public class MoreGames_Script : MonoBehaviour
{

	public string mainMenuSceneName;
	public GUIStyle backButtonStyle;
	public Texture2D title;
	
	 int selected = -1;
     float scrollVelocity = 0;
     float timeTouchPhaseEnded;
     float previousDelta;
     public Vector2 scrollPosition;
     public float inertiaDuration = 0.75f;
	 public int numRows;
     public Vector2 rowSize;
    	 public Vector2 windowMargin;
     public Vector2 listMargin;
     Rect windowRect;
     Vector2 listSize;
     Rect outerRect;
	 
	
	internal int  icon_size = 100;
	
	
	
	public Font fontHeading;
	public Font fontdetail;
	
	public Texture2D[] IconGame;
	public string[] textHeading;
	public string[] textDetail;
	public string[] textlink;
	public virtual void  Awake (){
	
	}
	
	public virtual void  Start (){
		// Row height follows the larger screen side: on a 1280x720 screen, icon_size is 128 and
		// each row is 133 pixels high.
		icon_size = (Screen.width<=Screen.height)?Screen.height/10:Screen.width/10;
		rowSize.x = Screen.width-50;
	    rowSize.y = icon_size+5;
	    // numRows comes from IconGame alone, so textHeading, textDetail and textlink need at least
	    // as many entries for DoWindow to index them by row.
	    numRows = IconGame.GetLength(0);
	}
	
	public virtual void  Update (){
	
	       
		     // No touch or several touches end any selection and let a fling coast.
		     if ( Input.touchCount != 1 ) {
        	      selected = -1;
           
             if( scrollVelocity != 0.0f )
             {
                 // slow down over time
                 float fraction = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
                 // Mathf.Lerp clamps fraction to 1, so the speed for each frame falls linearly
                 // from scrollVelocity to zero.
                 float frameVelocity = Mathf.Lerp( scrollVelocity, 0, fraction );
                 scrollPosition.y += frameVelocity * Time.deltaTime;
	
	               // The velocity is cleared once fraction reaches 1, inertiaDuration seconds
	               // after release.
	               if( fraction >= 1 )
	                   scrollVelocity = 0;
	        }
	        return;
    	}
    	// a single touch, we can do something
     	Touch t = Input.touches[0];
     	// Before the first OnGUI pass windowRect is empty, so no touch counts as inside the list.
     	bool inList = IsTouchInsideList( t.position );
      	if ( t.phase == TouchPhase.Began && inList )
      	{
          	 selected = TouchToRowIndex( t.position );
             previousDelta = 0;
             scrollVelocity = 0;
      }
      else if ( t.phase == TouchPhase.Canceled || !inList )
      {
             selected = -1;
             previousDelta = 0;	
      }
      else if ( t.phase == TouchPhase.Moved && inList )
      {
             // A move clears the row picked on Began, so a drag that ends in the list becomes a
             // fling rather than a selection.
             selected = -1;  // scrolling, don't select, in list
             previousDelta = t.deltaPosition.y;
             scrollPosition.y += t.deltaPosition.y;
      }
      else if ( t.phase == TouchPhase.Ended )
      {
        if ( inList )
        {
             if (selected > -1)
                 Debug.Log("Player selected row " + selected);        
             else
             {
                 // Fling speed is the last frame's movement per second: 20 pixels over 0.016 s
                 // gives 1250 pixels per second.
                 scrollVelocity = t.deltaPosition.y / t.deltaTime;
                 timeTouchPhaseEnded = Time.time;                
             }
    	}
	}
}
	
	public virtual void  OnGUI (){
	
	      // Both rects are inset by their margins on every side: a 1280-wide screen with
	      // windowMargin.x of 20 gives a 1240-wide window.
	      windowRect = new Rect (windowMargin.x, windowMargin.y, Screen.width - (2 * windowMargin.x), Screen.height - (2 * windowMargin.y)); 	
	      listSize = new Vector2( windowRect.width - (2 * listMargin.x), windowRect.height - (2 * listMargin.y));
      	   // The window uses id 0, has no title, and DoWindow draws its contents.
      	   GUI.Window (0, windowRect, DoWindow, string.Empty);

           // The Android back key arrives as KeyCode.Escape.
           if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp (KeyCode.Escape)) {
	       Application.LoadLevel (mainMenuSceneName);
	       } 
	       
	}
	
	
	public virtual void  DoWindow ( int windowID  ){
		  
		   // Screens under 768 pixels high get a taller back button; both branches play
		   // buttonHitSound on the otherSounds object and load the literal scene mainMenuScene,
		   // not mainMenuSceneName.
		   if (Screen.height < 768) {
		   if (GUI.Button (new Rect (6, 2, Screen.width * 0.11f, Screen.height * 0.15f), string.Empty , backButtonStyle)) {
			Debug.Log ("hhhahahahahhahaah");
			GameObject.Find ("otherSounds").SendMessage ("buttonHitSound");
			Application.LoadLevel ("mainMenuScene");
		   }
		   } else 
		   {
		   if (GUI.Button (new Rect (6, 2, Screen.width * 0.11f, Screen.height * 0.11f), string.Empty , backButtonStyle)) {
			GameObject.Find ("otherSounds").SendMessage ("buttonHitSound");
			Application.LoadLevel ("mainMenuScene");
		   }
		   }
		  
		  // The list's top offset and height depend on the screen-height band (under 768, over
		  // 1000, or between), leaving room for the title drawn above it.
		  if (Screen.height < 768) {
		 outerRect = new Rect(listMargin.x-8, listMargin.y+70, listSize.x + 6, listSize.y -60 );
		  }
		  else if (Screen.height > 1000) {
		 outerRect = new Rect(listMargin.x+8, listMargin.y+150, listSize.x + 6, listSize.y - 130);
		  } else 
		  {
		  		 outerRect = new Rect(listMargin.x-5, listMargin.y+80, listSize.x + 6, listSize.y - 80);
		  }
		  
		  GUI.DrawTexture(new Rect(Screen.width/6.5f,5,Screen.width*0.65f,Screen.width*0.09f),title,ScaleMode.ScaleToFit);
		  // Content height is all rows stacked: 10 rows of 133 pixels give 1330 pixels to scroll
		  // through.
		  Rect innerRect = new Rect (0, 0, rowSize.x, numRows * rowSize.y ); 
		  scrollPosition = GUI.BeginScrollView( outerRect, 
		                                      scrollPosition, innerRect ); 
		  Rect rowRect = new Rect(0,0,rowSize.x,rowSize.y);
		  
		  GUI.skin.button.fontSize = (int)(icon_size/4.8f);
		 for ( int i = 0; i < numRows; i++)
            {  
                // Rows wholly above or below the visible band are skipped but still advance
                // rowRect.y, so every drawn row keeps its true place; with 133-pixel rows and
                // scrollPosition.y at 300, rows 0 and 1 end at 133 and 266 and are skipped, and
                // row 2 is drawn.
                if ( rowRect.yMax < scrollPosition.y)
                {
					rowRect.y += rowSize.y;
					continue;
                }
                if ( rowRect.yMin > scrollPosition.y + outerRect.height)
                {
                    rowRect.y += rowSize.y;
                    continue;
                }
				
				GUI.DrawTexture(new Rect(icon_size/4,rowRect.y + icon_size/8,icon_size,icon_size),IconGame[i],ScaleMode.ScaleToFit);
				GUI.skin.label.fontSize = icon_size/4;
				GUI.skin.label.font = fontHeading;
				GUI.Label(new Rect(icon_size+(icon_size/4),rowRect.y + icon_size/8,Screen.width-4*icon_size-2*listMargin.x,icon_size/2),textHeading[i]);
				
				GUI.skin.label.fontSize = icon_size/5;
				GUI.skin.label.font = fontdetail;
				GUI.Label(new Rect(icon_size+(icon_size/3),rowRect.y + icon_size/2.5f,Screen.width-3*icon_size-2*listMargin.x,icon_size/1.5f),textDetail[i]);
				
				if (GUI.Button(new Rect(Screen.width-(1.73f*icon_size)-2*listMargin.x,rowRect.y + icon_size/1.9f,icon_size*1.2f,icon_size/2),"Download"))
					{
					Application.OpenURL(textlink[i]);
					}
				rowRect.y += rowSize.y;

            }
            
         GUI.EndScrollView();  
	
	}

	
	public virtual int  TouchToRowIndex ( Vector2 touchPos  ){
		int idx = -1;
      Vector2 listSize = new Vector2( windowRect.width - (2 * listMargin.x), windowRect.height - (2 * listMargin.y));
      // Touch y counts up from the screen bottom and GUI y counts down from the top, so y is
      // flipped, shifted by the scroll offset, the window margin and the list's top in the window
      // (outerRect.y), then divided by row height: on a 720-high screen, a touch at y 500 with
      // scroll 100 and margins of 10 gives (220+100-10-80)/133, which is row 1.
      float ypos = Screen.height - touchPos.y;
     	ypos += scrollPosition.y;
      ypos -= windowMargin.y; 
      ypos -= outerRect.y; 
      idx = (int)( ypos / rowSize.y ); 
      idx = Mathf.Min( idx, numRows - 1 );        
      return idx;
	}
	
	public virtual bool  IsTouchInsideList ( Vector2 touchPos  ){
		 // The hit area uses the same y flip and is the outerRect the list is drawn in, placed in
		 // the window.
		 Vector2 pos = new Vector2( touchPos.x, Screen.height - touchPos.y );
         Rect listRect = new Rect(outerRect.x + windowRect.x, outerRect.y + windowRect.y, outerRect.width, outerRect.height );  
         if ( listRect.Contains(pos))
               return true;
         return false;
	}
}
