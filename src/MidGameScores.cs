/*
 * Runs the screen shown between levels. On load it shows the stars earned in the level and, after
 * a passed level, a random number of bonus stars. It then plays a bullet-hole animation for a
 * newly lost life, or shows holes from earlier losses at once. Most paths end by starting
 * NextLevel, which waits, may raise the global speed with a banner, and loads a numbered level
 * scene. Losing the last life instead saves the best rank and loads the final-scores scene through
 * LastLevel. All game state lives in static Globals fields, which this screen both reads and
 * advances, so the order of the checks in Start matters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MidGameScores : MonoBehaviour
{
	/// <summary>
	/// Best rank read back from PlayerPrefs in ThirdLifeLost. The starting -7 is overwritten there
	/// before any comparison.
	/// </summary>
	public float PrefsRank = -7;
	/// <summary>
	/// Level number drawn by NextLevel outside practice mode. It runs from 1 to 9 because integer
	/// Random.Range excludes its upper bound.
	/// </summary>
	public int randomlevel;
	/// <summary>
	/// Set by the first NextLevel run so that later starts end at once. It belongs to this
	/// component, so each loaded copy of the screen changes level once.
	/// </summary>
	bool nextlevelstarted;
	public void Start()
	{
		// Application.targetFrameRate is a global setting, so the 30 fps cap stays in effect after
		// this scene is left.
		Application.targetFrameRate = 30;
		// Counts one per visit to this screen. NextLevel tests it for equality with 3, 6, 9 and so
		// on up to 21, so the speed rises only on those exact visits; for example, the third visit
		// sets speed 2.
		Globals.speedincreasecounter++;
		
		// Keeps the largest star count of any level played this game.
		if(Globals.levelstars>Globals.highestgamestar)
		{Globals.highestgamestar = Globals.levelstars;}
		
		if(Globals.levelpassed == 1)
		{
			// Gives a value from 1 to 7, matching the seven branches in BonusStars.
			Globals.bonusscore = Random.Range(1, 8);
			// BonusStars starts NextLevel itself whenever lives remain; the life-lost branches below
			// may start it again, and only the first start runs.
			BonusStars();
		}
		
		// Runs on every visit, passed or not, and adds ten points per level star to levelscore.
		LevelStars();
		
		// lifeonelost is set here, before the second-life check below. So a drop to one life
		// within a single visit also passes that check, and both animations run side by side.
		if(Globals.lives<=2 && Globals.lifeonelost==0)
		{
			StartCoroutine(FirstLifeLost());
			Globals.lifeonelost = 1;
		}
		
		
		
		else if(Globals.lives<=2 && Globals.lifeonelost==1)
		{
			GameObject tempBullethole1 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L1Bullet1",typeof(GameObject)));
			GameObject tempBullethole2 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L1Bullet2",typeof(GameObject)));
			GameObject tempBullethole3 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L1Bullet3",typeof(GameObject)));
			// StartCoroutine runs NextLevel up to its first yield immediately. The flag is
			// therefore set now, and the four-second wait counts from here, not from the end of
			// any animation started below.
			StartCoroutine(NextLevel());
		}
		
		
		// Requires the first life to be marked lost, so the second-life animation never plays
		// before the first loss is recorded.
		if(Globals.lives<=1 && Globals.lifetwolost==0 && Globals.lifeonelost==1)
		{
			StartCoroutine(SecondLifeLost());
			Globals.lifetwolost = 1;
		}
		
		
		else if(Globals.lives<=1 && Globals.lifetwolost==1)
		{
			GameObject tempBullethole1 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L2Bullet1",typeof(GameObject)));
			GameObject tempBullethole2 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L2Bullet2",typeof(GameObject)));
			GameObject tempBullethole3 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L2Bullet3",typeof(GameObject)));
			StartCoroutine(NextLevel());
		}
		
		
		// The last-life path needs both earlier flags. At zero lives BonusStars skips NextLevel,
		// but the earlier-loss branch above still starts it. ThirdLifeLost reaches its scene load
		// after about three seconds (two one-second waits plus one in LastLevel), before
		// NextLevel's four-second wait ends.
		if(Globals.lives==0 && Globals.lifethreelost==0 && Globals.lifeonelost == 1 && Globals.lifetwolost == 1)
		{
			Globals.lifethreelost=1;
			StartCoroutine(ThirdLifeLost());
		}
		
		
	}
	
	/// <summary>
	/// Shows the first life's three holes one second apart, playing this object's AudioSource with
	/// each when playsounds is 0. It then asks for the level change, which ends at once if another
	/// path already started it.
	/// </summary>
	public IEnumerator FirstLifeLost()
	{
		GameObject tempBullethole1 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L1Bullet1",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		yield return new WaitForSeconds(1);
		GameObject tempBullethole2 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L1Bullet2",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		yield return new WaitForSeconds(1);
		GameObject tempBullethole3 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L1Bullet3",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		StartCoroutine(NextLevel());
	}
	
	/// <summary>
	/// Same two-second sequence, using the second life's hole sprites.
	/// </summary>
	public IEnumerator SecondLifeLost()
	{
		GameObject tempBullethole1 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L2Bullet1",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		yield return new WaitForSeconds(1);
		GameObject tempBullethole2 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L2Bullet2",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		yield return new WaitForSeconds(1);
		GameObject tempBullethole3 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L2Bullet3",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		StartCoroutine(NextLevel());
	}
	
	/// <summary>
	/// Same sequence for the last life. It then stores the rank and leaves for the final scores
	/// instead of another level.
	/// </summary>
	public IEnumerator ThirdLifeLost()
	{
		GameObject tempBullethole1 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L3Bullet1",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		yield return new WaitForSeconds(1);
		GameObject tempBullethole2 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L3Bullet2",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		yield return new WaitForSeconds(1);
		GameObject tempBullethole3 = (GameObject) Instantiate(Resources.Load("Sprites/Lives/L3Bullet3",typeof(GameObject)));
		if(Globals.playsounds == 0)
		{GetComponent<AudioSource>().Play();}
		
		// GetInt returns 0 when the key has never been saved, so the first finished game stores
		// any rank above 0.
		PrefsRank = PlayerPrefs.GetInt("BestEverRank");
			if (Globals.rankbarposition <= PrefsRank)
			{
			}
			    else
			{
				// Written only when strictly greater than the stored rank. The int cast drops any
				// fraction; for example, 7.6 is stored as 7.
				PlayerPrefs.SetInt("BestEverRank", (int)Globals.rankbarposition);
			}
		
		StartCoroutine(LastLevel());
	}

	/// <summary>
	/// For a bonusscore N from 1 to 7, instantiates Bstar1 through BstarN. Any other value shows
	/// nothing but still reaches the lives check below.
	/// </summary>
	public void BonusStars()
	{
		if(Globals.bonusscore == 1)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
		}
		if(Globals.bonusscore == 2)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar2",typeof(GameObject)));
		}
		if(Globals.bonusscore == 3)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar3",typeof(GameObject)));
		}
		if(Globals.bonusscore == 4)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar4",typeof(GameObject)));
		}
		if(Globals.bonusscore == 5)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar4",typeof(GameObject)));
			GameObject tempStar5 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar5",typeof(GameObject)));
		}
		if(Globals.bonusscore == 6)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar4",typeof(GameObject)));
			GameObject tempStar5 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar5",typeof(GameObject)));
			GameObject tempStar6 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar6",typeof(GameObject)));
		}
		if(Globals.bonusscore == 7)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar4",typeof(GameObject)));
			GameObject tempStar5 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar5",typeof(GameObject)));
			GameObject tempStar6 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar6",typeof(GameObject)));
			GameObject tempStar7 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Bstar7",typeof(GameObject)));
		}
		
		// At zero lives the level change is left to the life-lost paths in Start.
		if(Globals.lives!=0)
		{StartCoroutine(NextLevel());}
	}
	/// <summary>
	/// For levelstars N from 1 to 7, shows Lstar1 to LstarN and adds 10 × N to levelscore. For
	/// example, 4 stars show four sprites and add 40; 0 or values above 7 show and add nothing.
	/// </summary>
	public void LevelStars()
	{
		if(Globals.levelstars == 1)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			Globals.levelscore+=10;
		}
		if(Globals.levelstars == 2)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar2",typeof(GameObject)));
			Globals.levelscore+=20;
		}
		if(Globals.levelstars == 3)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar3",typeof(GameObject)));
			Globals.levelscore+=30;
		}
		if(Globals.levelstars == 4)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar4",typeof(GameObject)));
			Globals.levelscore+=40;
		}
		if(Globals.levelstars == 5)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar4",typeof(GameObject)));
			GameObject tempStar5 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar5",typeof(GameObject)));
			Globals.levelscore+=50;
		}
		if(Globals.levelstars == 6)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar4",typeof(GameObject)));
			GameObject tempStar5 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar5",typeof(GameObject)));
			GameObject tempStar6 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar6",typeof(GameObject)));
			Globals.levelscore+=60;
		}
		if(Globals.levelstars == 7)
		{
			GameObject tempStar1 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar1",typeof(GameObject)));
			GameObject tempStar2 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar2",typeof(GameObject)));
			GameObject tempStar3 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar3",typeof(GameObject)));
			GameObject tempStar4 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar4",typeof(GameObject)));
			GameObject tempStar5 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar5",typeof(GameObject)));
			GameObject tempStar6 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar6",typeof(GameObject)));
			GameObject tempStar7 = (GameObject) Instantiate(Resources.Load("Sprites/Stars/Lstar7",typeof(GameObject)));
			Globals.levelscore+=70;
		}
	}
	
	public IEnumerator NextLevel()
	{
		// Several paths can start this coroutine on one screen; only the first gets past this
		// check.
		if(nextlevelstarted) yield break;
		nextlevelstarted = true;
		// Cleared so the next visit to this screen shows bonus stars only if the coming level sets
		// the flag again.
		Globals.levelpassed = 0;
		
		if(Globals.practicemode==0)
		{
			yield return new WaitForSeconds(4);
			// Redraws until the number differs from the level just played. When previouslevelname
			// is outside 1 to 9, the first draw is kept.
			randomlevel = Random.Range(1, 10);
			while(randomlevel == Globals.previouslevelname) randomlevel = Random.Range(1, 10);
			
			// Each threshold shows its own banner, sets a fixed speed and adds one second of
			// delay. Between thresholds the speed is left as it was.
			if(Globals.speedincreasecounter == 3)
			{
				GameObject Faster1 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F1",typeof(GameObject)));
				Globals.speed = 2f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 6)
			{
				GameObject Faster2 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F2",typeof(GameObject)));
				Globals.speed = 2.3f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 9)
			{
				GameObject Faster3 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F3",typeof(GameObject)));
				Globals.speed = 2.5f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 12)
			{
				GameObject Faster4 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F4",typeof(GameObject)));
				Globals.speed = 2.7f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 15)
			{
				GameObject Faster5 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F5",typeof(GameObject)));
				Globals.speed = 3f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 18)
			{
				GameObject Faster6 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F6",typeof(GameObject)));
				Globals.speed = 3.5f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 21)
			{
				GameObject Faster7 = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F7",typeof(GameObject)));
				Globals.speed = 4.3f;
				yield return new WaitForSeconds(1);
			}
			
			// Only the branch for the drawn number matches. Writing previouslevelname inside a
			// branch can't trigger a later one, because each later test needs randomlevel to equal
			// a different value.
			if(randomlevel == 1 && Globals.previouslevelname!=1)
			{
				Application.LoadLevel("Level1");
				// Application.LoadLevel takes effect after the current frame, so this assignment
				// still runs. The recorded number makes the next draw avoid this level and lets
				// practice mode replay it.
				Globals.previouslevelname=1;
			}
			if(randomlevel == 2 && Globals.previouslevelname!=2)
			{
				Application.LoadLevel("Level2");
				Globals.previouslevelname=2;
			}
			if(randomlevel == 3 && Globals.previouslevelname!=3)
			{
				Application.LoadLevel("Level3");
				Globals.previouslevelname=3;
			}
			if(randomlevel == 4 && Globals.previouslevelname!=4)
			{
				Application.LoadLevel("Level4");
				Globals.previouslevelname=4;
			}
			if(randomlevel == 5 && Globals.previouslevelname!=5)
			{
				Application.LoadLevel("Level5");
				Globals.previouslevelname=5;
			}
			if(randomlevel == 6 && Globals.previouslevelname!=6)
			{
				Application.LoadLevel("Level6");
				Globals.previouslevelname=6;
			}
			if(randomlevel == 7 && Globals.previouslevelname!=7)
			{
				Application.LoadLevel("Level7");
				Globals.previouslevelname=7;
			}
			if(randomlevel == 8 && Globals.previouslevelname!=8)
			{
				Application.LoadLevel("Level8");
				Globals.previouslevelname=8;
			}
			if(randomlevel == 9 && Globals.previouslevelname!=9)
			{
				Application.LoadLevel("Level9");
				Globals.previouslevelname=9;
			}
		}//if practice is off
		
		
		// Practice mode keeps the speed steps but replays the level stored in previouslevelname.
		// If that value is outside 1 to 9, no scene is loaded and this screen stays up.
		if(Globals.practicemode==1)
		{
			yield return new WaitForSeconds(4);
			
			if(Globals.speedincreasecounter == 3)
			{
				GameObject Faster1p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F1",typeof(GameObject)));
				Globals.speed = 2f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 6)
			{
				GameObject Faster2p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F2",typeof(GameObject)));
				Globals.speed = 2.3f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 9)
			{
				GameObject Faster3p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F3",typeof(GameObject)));
				Globals.speed = 2.5f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 12)
			{
				GameObject Faster4p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F4",typeof(GameObject)));
				Globals.speed = 2.7f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 15)
			{
				GameObject Faster5p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F5",typeof(GameObject)));
				Globals.speed = 3f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 18)
			{
				GameObject Faster6p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F6",typeof(GameObject)));
				Globals.speed = 3.5f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.speedincreasecounter == 21)
			{
				GameObject Faster7p = (GameObject) Instantiate(Resources.Load("Sprites/Faster/F7",typeof(GameObject)));
				Globals.speed = 4.3f;
				yield return new WaitForSeconds(1);
			}
			
			if(Globals.previouslevelname==1)
			{
				Application.LoadLevel("Level1");
				Globals.previouslevelname=1;
			}
			if(Globals.previouslevelname==2)
			{
				Application.LoadLevel("Level2");
				Globals.previouslevelname=2;
			}
			if(Globals.previouslevelname==3)
			{
				Application.LoadLevel("Level3");
				Globals.previouslevelname=3;
			}
			if(Globals.previouslevelname==4)
			{
				Application.LoadLevel("Level4");
				Globals.previouslevelname=4;
			}
			if(Globals.previouslevelname==5)
			{
				Application.LoadLevel("Level5");
				Globals.previouslevelname=5;
			}
			if(Globals.previouslevelname==6)
			{
				Application.LoadLevel("Level6");
				Globals.previouslevelname=6;
			}
			if(Globals.previouslevelname==7)
			{
				Application.LoadLevel("Level7");
				Globals.previouslevelname=7;
			}
			if(Globals.previouslevelname==8)
			{
				Application.LoadLevel("Level8");
				Globals.previouslevelname=8;
			}
			if(Globals.previouslevelname==9)
			{
				Application.LoadLevel("Level9");
				Globals.previouslevelname=9;
			}
		}//if practice is on
	}
	
	/// <summary>
	/// Leaves the last hole on screen for one second before the final-scores scene replaces this
	/// one.
	/// </summary>
	public IEnumerator LastLevel()
	{
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel("FinalScores");
	}
}
