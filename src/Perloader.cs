/*
 * Cycles a GUI texture through the texture frames. After the third full pass, at the end of each
 * pass, it loads the level whose index another scene stored in level_int, if that level has
 * finished streaming.
 */
using UnityEngine;

[System.Serializable]
public class Perloader : MonoBehaviour {
	
	public GUITexture loading_gui_texture;
	public Texture[] texture;


	[System.NonSerialized]
	public static int perloader_int = 23;
	
	public float process_count;
	
	[System.NonSerialized]
	public static int level_int;
	
	public float percentageLoaded;
		
	public float playRate;
	public float framePointer;
	public float timer;


// Use this for initialization
	public virtual void Start () {
		
		process_count = 0;
		
	}
	
	// Update is called once per frame
 	public virtual void Update () 
	{
		
		TextureAnimation();
		
	}
	
	
	public virtual void TextureAnimation () 
	{
		 
		// timer counts Update calls, not seconds, so playRate is in frames: with playRate 5, a new
		// image appears on every fifth frame.
		timer += 1;
		
		if (timer >= playRate && framePointer < texture.Length) 
		{
			
			loading_gui_texture.texture = texture [(int)framePointer];
			framePointer += 1;
			
			if (framePointer == texture.Length)
			{
				
				process_count += 1;
				if(process_count >= 3)
				{
					
					if(Application.GetStreamProgressForLevel(level_int) == 1)
					{
						Application.LoadLevel(level_int);
						
					}
					else{
						// Until streaming reaches 1, progress is kept as a 0–100 value; the check
						// runs again only at the end of the next pass.
						percentageLoaded = Application.GetStreamProgressForLevel(level_int) * 100;
					}
				}
				
				framePointer = 0;
				
				
			}
			timer = 0;
			
			
		}
		
		
		
	}
}
// the frame mustb loaded only  after texture animation is done.
