/// <summary>
/// Shows rank results on three sprite animators: Start sets the frame rate, plays a rank clip on
/// FinalRank from Globals.rankbarposition and a star clip on StarRank from Globals.highestgamestar,
/// while Update rereads the stored best rank each frame and plays its clip on BestRank.
/// </summary>
[System.Serializable]
public class FinalScoreChecker : UnityEngine.MonoBehaviour
{
	public tk2dSpriteAnimator FinalRank;
	public tk2dSpriteAnimator StarRank;
	public tk2dSpriteAnimator BestRank;
	/// <summary>
	/// Copy of the stored best rank, overwritten on every Update.
	/// </summary>
	public int PrefsRank;
	
	public virtual void Update()
	{
		// With no saved key GetInt returns 0, which ends with Rank8 as the last match below.
		PrefsRank = UnityEngine.PlayerPrefs.GetInt( "BestEverRank" );
		if ( Globals.levelscore == 30 )
		{
			// -7 falls only in the Rank1 band, so the top rank is stored.
			PrefsRank = -7;
			UnityEngine.PlayerPrefs.SetInt( "BestEverRank", PrefsRank );
		}
		// Bands overlap and each matching check calls Play in turn, so later checks run last; for
		// example 0 matches Rank2 through Rank8, while -6 matches only Rank2.
		if ( PrefsRank <= -6.1f )
		{
			BestRank.Play( "Rank1" );
		}
		if ( PrefsRank >= -6.1f && PrefsRank <= 5.4f )
		{
			BestRank.Play( "Rank2" );
		}
		if ( PrefsRank >= -5.4f && PrefsRank <= 4.7f )
		{
			BestRank.Play( "Rank3" );
		}
		if ( PrefsRank >= -4.7f && PrefsRank <= 4.1f )
		{
			BestRank.Play( "Rank4" );
		}
		if ( PrefsRank >= -4.1f && PrefsRank <= 3.2f )
		{
			BestRank.Play( "Rank5" );
		}
		if ( PrefsRank >= -3.2f && PrefsRank <= 2.5f )
		{
			BestRank.Play( "Rank6" );
		}
		if ( PrefsRank >= -2.5f && PrefsRank <= 1.8f )
		{
			BestRank.Play( "Rank7" );
		}
		if ( PrefsRank >= -1.8f )
		{
			BestRank.Play( "Rank8" );
		}
	}

	public virtual void Start()
	{
		UnityEngine.Application.targetFrameRate = 30;
		// Same bands as in Update, applied once to this round's bar position.
		if ( Globals.rankbarposition <= -6.1f )
		{
			FinalRank.Play( "Rank1" );
		}
		if ( Globals.rankbarposition >= -6.1f && Globals.rankbarposition <= 5.4f )
		{
			FinalRank.Play( "Rank2" );
		}
		if ( Globals.rankbarposition >= -5.4f && Globals.rankbarposition <= 4.7f )
		{
			FinalRank.Play( "Rank3" );
		}
		if ( Globals.rankbarposition >= -4.7f && Globals.rankbarposition <= 4.1f )
		{
			FinalRank.Play( "Rank4" );
		}
		if ( Globals.rankbarposition >= -4.1f && Globals.rankbarposition <= 3.2f )
		{
			FinalRank.Play( "Rank5" );
		}
		if ( Globals.rankbarposition >= -3.2f && Globals.rankbarposition <= 2.5f )
		{
			FinalRank.Play( "Rank6" );
		}
		if ( Globals.rankbarposition >= -2.5f && Globals.rankbarposition <= 1.8f )
		{
			FinalRank.Play( "Rank7" );
		}
		if ( Globals.rankbarposition >= -1.8f )
		{
			FinalRank.Play( "Rank8" );
		}
		// Only values 1 to 7 pick a star clip; any other value plays nothing on StarRank.
		if ( Globals.highestgamestar == 1 )
		{
			StarRank.Play( "Star1" );
		}
		if ( Globals.highestgamestar == 2 )
		{
			StarRank.Play( "Star2" );
		}
		if ( Globals.highestgamestar == 3 )
		{
			StarRank.Play( "Star3" );
		}
		if ( Globals.highestgamestar == 4 )
		{
			StarRank.Play( "Star4" );
		}
		if ( Globals.highestgamestar == 5 )
		{
			StarRank.Play( "Star5" );
		}
		if ( Globals.highestgamestar == 6 )
		{
			StarRank.Play( "Star6" );
		}
		if ( Globals.highestgamestar == 7 )
		{
			StarRank.Play( "Star7" );
		}
	}
}
