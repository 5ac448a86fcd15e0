using UnityEngine;
using System.Collections;

public class WorldMap_Cloud : MonoBehaviour
{
    private const float DELAY_MIN = 5f;                     /// Cloud animation delay min seconds
    private const float DELAY_MAX = 20f;                    /// Cloud animation delay max seconds
    private const float TIME_MIN = 0.06f;                   /// Cloud animation time min seconds
    private const float TIME_MAX = 0.08f;                   /// Cloud animation time max seconds
    
    float				delay;								/// Move delay
    float				time;								/// Move time
    

	public WorldMap_Cloud () {}
		

	/// <summary>
	///  Apply light effect.
	///  A visible sprite fades out; a hidden one flashes in after a random delay, then the cycle repeats.
	/// </summary>
	public void	StartWorldMapLightning()
	{
		tk2dSprite	sprite = null;
		float		randomValue = 0f;
		Hashtable	args = new Hashtable();

		sprite = gameObject.GetComponent<tk2dSprite>();
		
		// Alpha above 0.9 counts as lit, so a flash that reached full alpha fades out, and a
		// partly faded sprite is reset and rescheduled instead.
		if( sprite.color.a > 0.9f )
		{
			args.Add( "islocal", true );
	        args.Add( "tk2dalpha", 0f );
	        args.Add( "oncomplete", "StartWorldMapLightning" );
	        args.Add( "oncompletetarget", gameObject );
	        // Reuses the time picked for the flash-in, so fade-out matches the flash-in length.
	        args.Add( "time", time );
	        iTween.tk2dColorTo( gameObject, args );
		}
		else
		{
			//clear first
	    	sprite.color = new Color(sprite.color.r, 
	    							 sprite.color.g, 
	    							 sprite.color.b,
	    							 0f );
			
			// A new pause and flash length each cycle keep strikes irregular: 5 to 20 seconds
			// apart, each fade lasting 0.06 to 0.08 seconds.
			delay = Random.Range(DELAY_MIN, DELAY_MAX);
	    	time = Random.Range(TIME_MIN, TIME_MAX);
			 
			args.Add( "delay", delay );
	        args.Add( "islocal", true );
	        args.Add( "tk2dalpha", 1f );
	        // Sound fires when the tween starts after its delay, not when scheduled.
	        args.Add( "onstart", "StartWorldMapLightningSound" );
	        args.Add( "onstarttarget", gameObject );
	        // Completion calls back here, so flash and fade alternate without end.
	        args.Add( "oncomplete", "StartWorldMapLightning" );
	        args.Add( "oncompletetarget", gameObject );
	        args.Add( "time", time );
	        iTween.tk2dColorTo( gameObject, args );
		}
		
		
	}
	
	
	///Play lightning sound
	public void	StartWorldMapLightningSound()
	{
		SoundManager.SharedSoundManager.PlaySFX( 1,48, 0f, 0.5f );
	}
	
}
