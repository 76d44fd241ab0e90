/*
 * Counts elapsed time on a TextMesh as minutes, seconds and hundredths. It sets the shared static
 * timeup flag once two minutes pass, and that flag also stops the clock.
 */
using UnityEngine;

[System.Serializable]
public class Game_Timer : MonoBehaviour {
	
	public int minutes;
	public int seconds;
	public float miliseconds;
	public TextMesh timer;
	[System.NonSerialized]
	public static bool timeup;
	
	// Use this for initialization
	public void Start () {
		
		timer = (TextMesh) GetComponent(typeof(TextMesh));
		timeup = false;
		
	}
	
	// Update is called once per frame
	public void Update () {
	

		if (timeup == false){
			Clock();
		}
		
		if (minutes >= 2){
			timeup = true;
		}
		else{
			timeup = false;
		}
		
	}
	
	public void Clock() {
		
		// miliseconds grows by 100 per second of frame time and rolls over at 99. For example, a
		// rollover at 59 seconds adds a minute and resets seconds to 0.
		if (miliseconds >= 99){
			
				
				if (seconds >= 59){
					minutes++;
					seconds = 0;
				}
				
				else if(seconds >= 0){
					seconds++;
				}
			miliseconds = 0;
			
		}
		
		miliseconds += Time.deltaTime*100;
		
		timer.text = ""+minutes+":"+seconds+":"+(int) miliseconds;
		
		
	}
	
}
