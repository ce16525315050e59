using UnityEngine;

namespace Swrve{
	//included in swrve messages
	public class SwrveButton : SwrveWidget
	{
		public string Image;
		public string Action;
		public SwrveActionType ActionType;
		public SwrveMessage Message;
		public int GameId;
				
		public string Name; //used in editor to find the object in Dev
		public bool Pressed; //used in editor to apply the button press effects
	}
	
	public class SwrveImage : SwrveWidget
	{
		public string File; 		//file containing a swrve image		
	}
		
	public class Point{
		public int X; 
		public int Y; 
	
		public Point(int x, int y){
			X=x; Y=y;	
		}
	}
	
	public static class SwrveOrientationHelper{
		public static SwrveOrientation Parse(string orientation){
			
			// Matching ignores case; any unrecognised value becomes Landscape, and a null string
			// throws.
			if (orientation.ToLower().Equals ("portrait"))
			{
				return SwrveOrientation.Portrait;
			}
			if (orientation.ToLower().Equals ("both"))
			{
				return SwrveOrientation.Both;
			}
			return SwrveOrientation.Landscape;
				
		}
	}
	

	public abstract class  SwrveWidget{
		
		public Point Position; //position in the device resolution chosen
		public Point Size;    //size in the device resolution chosen
		
		public Texture2D Texture; //the texture to use for the widget
		public Rect Rect;  //the rectangle keeping the final position and size of the texture
		public float AnimationScale = 1.0f; //used to animate in designer
		
		/// <summary>
		/// Position and Size start at the origin so they are never null.
		/// </summary>
		public SwrveWidget(){  
			Position = new Point ( 0, 0 );
			Size = new Point ( 0, 0 );
		}
		
		public Point GetCenteredPosition(float w, float h, float Scale, float FormatScale) 
		{
			// Shifts by half the scaled size so the point becomes the top-left corner. With w 100,
			// Scale 2, X 300 and FormatScale 0.5, posX is -100 + 150 = 50. The int cast truncates
			// toward zero.
			int posX = (int)(-w * Scale / 2.0 + Position.X * FormatScale);
			int posY = (int)(-h * Scale / 2.0 + Position.Y * FormatScale);
			return new Point(posX, posY);
		}
	}
	

}
