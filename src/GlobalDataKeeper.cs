/*
 * Keeps the player's progress and settings in static fields and moves them to and from an XML file
 * through SavedInfo. LoadXML reads the file via XMLSaver and copies each stored value into these
 * fields and into SoundController; when nothing comes back, it calls init instead. init fills in
 * defaults and saves them at once. RiseAchievmentProgress changes achievement state in memory
 * only. SaveXML wraps the current fields in a new SavedInfo and writes it.
 */
using UnityEngine;
using System.Xml.Serialization;

public static class GlobalDataKeeper{
	
	// инапп покупки и достижения
	public static string[] inAppPurchasesIOS = {"com.dalvetra.trippsadv.45energy", "com.dalvetra.trippsadv.70energy", "com.dalvetra.trippsadv.20energy"};
	public static string[] inAppCollection = {"com.dalvetra.trippsadventures.collections" };
	
	public static string leaderboardIdIOs = "Dalvetra.trippsadventures.leaderboard";
	public static string leaderboardIdAndroid = "Scores";
	
	/// <summary>
	/// Members number 0 through 14 in declaration order. The achievments array has 20 slots,
	/// because init sizes it from achievmentGoal.
	/// </summary>
	public enum AchievmentsNames {
		onTheWayToHome,
		gatheredMaximum,
		halfWay,
		secretDisclosed,
		fitOfEnergy,
		megaPower,
		overPower,
		almighty,
		firstFind,
		veryDesiredBauble,
		jambalaya,
		tookAll,
		firefighter,
		invulnerable,
		hasty
	};
	
	private static string[] achievmentIds = {
		"ach1",
		"ach2",
		"ach3",
		"ach4",
		"ach5",
		"ach6",
		"ach7",
		"ach8",
		"ach9",
		"ach10",
		"ach11",
		"ach12",
		"ach13",
		"ach14",
		"ach15"
	};
	
	private static string[] achievmentIdsIos = {
		"Dalvetra.trippsadventures.trophies_level_s",
		"Dalvetra.trippsadventures.trophies_level_l",
		"Dalvetra.trippsadventures.trophies_level_g",
		"Dalvetra.trippsadventures.trophies_level_a",
		"Dalvetra.trippsadventures.trophies_score_s",
		"Dalvetra.trippsadventures.trophies_score_l",
		"Dalvetra.trippsadventures.trophies_score_g",
		"Dalvetra.trippsadventures.trophies_score_a",
		"Dalvetra.trippsadventures.trophies_collections_s",
		"Dalvetra.trippsadventures.trophies_collections_l",
		"Dalvetra.trippsadventures.trophies_collections_g",
		"Dalvetra.trippsadventures.trophies_collections_a",
		"Dalvetra.trippsadventures.trophies_deeds_f",
		"Dalvetra.trippsadventures.trophies_deeds_d",
		"Dalvetra.trippsadventures.trophies_shop_s",
	};
	
	/// <summary>
	/// Holds one goal per achievement, and its length (20) sets how many achievements and achQue
	/// slots init creates. A slot becomes gathered once its summed progress reaches the goal; for
	/// example, index 5 needs progress totalling 55.
	/// </summary>
	private static int[] achievmentGoal = {
		1,
		1,
		1,
		1,
		30,
		55,
		100,
		159,
		1,
		1,
		3,
		5,
		100,
		100,
		1,
		12,
		12,
		12,
		12,
		4
	};

	public static bool isRated = false;
	public static bool isCursor = true;
	public static bool isFull = false;
    public static bool isStarted = false;
	
	public static int lastLevel = 0;
	
	public static int[] levelStatus;
	public static int energyAmount;
	public static bool[] collectionElementOpened;
	public static Achievment[] achievments;
	public static string fileNameXML = "Save.xml";
	public static LanguageController.langEnum language = LanguageController.langEnum.None;
	/// <summary>
	/// Each SaveXML replaces this with the latest snapshot. LoadXML declares a local of the same
	/// name, so loading leaves this field as it was.
	/// </summary>
	private static SavedInfo info;
	/// <summary>
	/// Holds the order of achievement indices, starting as 0 to 19. RiseAchievmentProgress moves
	/// each newly gathered index to the front.
	/// </summary>
	public static int[] achQue;
    public static bool isFirstLaunch = true;
	public static int curLevel;
    public static bool[] inTime;
	public static bool[] isCollectionExist;
	public static bool[] isCollectionGathered;
	public static float musicValue;
	public static float soundValue;
	
	/// <summary>
	/// Resets progress to defaults and writes them to disk at once. language, isRated, isStarted,
	/// lastLevel and curLevel keep their current values.
	/// </summary>
	public static void init () 
	{
		musicValue = 0.5f;
		soundValue = 0.5f;
		levelStatus = new int[53];
		inTime = new bool[levelStatus.Length];
		isCollectionExist = new bool[48];
		isCollectionGathered = new bool[48];
		energyAmount = 0;
		// Index 0 starts at 0 and the other 52 start at -1. The collection flags have only 48
		// slots, so they are touched only while i is below 48.
		for (int i = 0; i < 53; i++) 
		{
			if ( i == 0 ) {
				levelStatus[i] = 0;
			} else {
				levelStatus[i] = -1;
			}
			inTime[i] = false;
			
			if (i < 48) {
				isCollectionExist[i] = false;
				isCollectionGathered[i] = false;
			}
		}
		
		// Exactly these 15 of the 48 collection slots are marked as existing; every other slot
		// stays false.
		isCollectionExist [2] = true;
		isCollectionExist [6] = true;
		isCollectionExist [11] = true;
		isCollectionExist [14] = true;
		isCollectionExist [16] = true;
		isCollectionExist [17] = true;
		isCollectionExist [22] = true;
		isCollectionExist [27] = true;
		isCollectionExist [29] = true;
		isCollectionExist [32] = true;
		isCollectionExist [34] = true;
		isCollectionExist [38] = true;
		isCollectionExist [41] = true;
		isCollectionExist [45] = true;
		isCollectionExist [47] = true;
		
		// achQue starts in identity order, 0, 1, 2 and so on up to 19.
		achievments = new Achievment[achievmentGoal.Length];
		achQue = new int[achievments.Length];
		for (int i = 0; i < achievmentGoal.Length; i++) 
		{
			achievments[i] = new Achievment();
			achievments[i].goal = achievmentGoal[i];
			achievments[i].gathered = false;
			achievments[i].currentProgress = 0;
			achQue[i] = i ;
		}
		
		collectionElementOpened = new bool[15];
		for (int i = 0; i < 15; i++)
		{
			collectionElementOpened[i] = false;
		}
		// When LoadXML gets null and falls back here, the defaults are written out straight away.
		SaveXML();
	}
	
	/// <summary>
	/// Does nothing for an achievement already gathered. Otherwise it adds progress; on reaching
	/// the goal it marks the achievement gathered, has the AchievmentShow on the main camera
	/// display it, and rebuilds achQue with ach at the front. Entries before ach shift back one
	/// place, and entries after it stay put. Example: achQue [0,1,2,3,...] with ach 2 becomes
	/// [2,0,1,3,...]. ach must be a valid index present in achQue. The change reaches disk only on
	/// the next SaveXML.
	/// </summary>
	public static void RiseAchievmentProgress( int ach, int progress)
	{
		if ( !achievments[ach].gathered ) {
			achievments[ach].currentProgress += progress;
			if ( achievments[ach].currentProgress >= achievments[ach].goal ) {
				achievments[ach].gathered = true;
				Camera.main.GetComponent<AchievmentShow>().ShowAchievment(ach);
				
				int[] newAchQue = new int[achQue.Length];
				bool isFind = false;
				for (int i = 0; i < achievmentGoal.Length;i++) {
					if (!isFind && ach != achQue[i]) {
						newAchQue[i + 1] = achQue[i];
					} else if (ach == achQue[i]) {
						newAchQue[0] = achQue[i];
						isFind = true;
					} else {
						newAchQue[i] = achQue[i];
					}
				}
				achQue = newAchQue;
			}
		}
	}
	
	/// <summary>
	/// The new SavedInfo keeps references to these arrays rather than copies. Argument order must
	/// follow the SavedInfo constructor, where the sound level comes before the music level.
	/// </summary>
	public static void SaveXML()
	{
		info = new SavedInfo(
			levelStatus, 
			energyAmount,
			achievments,
			collectionElementOpened,
			SoundController.SoundSwitch,
			SoundController.MusicSwitch,
			achQue,
			language,
			isRated,
			isStarted,
			inTime,
			isCollectionExist,
			isCollectionGathered,
			soundValue,
			musicValue
				);
			
		XMLSaver<SavedInfo>.Save( info, fileNameXML );
	}
	
	/// <summary>
	/// A null result means there is no saved state, so defaults are built and saved. Otherwise
	/// every stored value replaces the static one, including SoundController's switches. lastLevel,
	/// curLevel, isCursor and isFull are not saved, so they keep their values.
	/// </summary>
	public static void LoadXML()
	{
		SavedInfo info = XMLSaver<SavedInfo>.Load( fileNameXML );
		if (info == null) {
			GlobalDataKeeper.init();
		} else {
			GlobalDataKeeper.levelStatus = info.LevelStatus;
			GlobalDataKeeper.energyAmount = info.EnegyAmount;
			GlobalDataKeeper.achievments = info.getAchievments;
			GlobalDataKeeper.collectionElementOpened = info.Collections;
			SoundController.SoundSwitch = info.Sound;
			SoundController.MusicSwitch = info.Music;
			GlobalDataKeeper.achQue = info.AchQue;
			GlobalDataKeeper.language = info.Language;
			GlobalDataKeeper.isRated = info.IsRated;
			GlobalDataKeeper.isStarted = info.IsStarted;
			GlobalDataKeeper.inTime = info.InTime;
			GlobalDataKeeper.isCollectionExist = info.IsCollectionExist;
			GlobalDataKeeper.isCollectionGathered = info.IsCollectionGathered;
			GlobalDataKeeper.musicValue = info.musicValue;
			GlobalDataKeeper.soundValue = info.soundValue;
		}
	}
}

/// <summary>
/// XmlSerializer writes only the public fields and skips the get-only properties below. When
/// reading, it builds instances through the parameterless constructor.
/// </summary>
[XmlRoot("Saved")]
public class SavedInfo {
	[XmlArrayItem("levelStatus"), XmlArray("levelsStatus")]
	public int[] levelStatus;
	[XmlAttribute("energyAmount")]
	public int enegyAmount;
	[XmlArrayItem("collectionsElementOpened"), XmlArray("collectionsElementsOpened")]
	public bool[] collectionsElementOpened;
	[XmlArrayItem("achievment"), XmlArray("achievments")]
	public Achievment[] achievments;
	[XmlArray("achQue"), XmlArrayItem("achQueElement")]
	public int[] achQue;
	[XmlAttribute("sound")]
	public bool sound;
	[XmlAttribute("music")]
	public bool music;
	/// <summary>
	/// Written using LanguageController's XmlEnum names, so German becomes "De". None has no such
	/// name and is written as "None".
	/// </summary>
	[XmlAttribute("language")]
	public LanguageController.langEnum language;
	
	[XmlAttribute("rated")]
	public bool isRated;
	[XmlAttribute("started")]
	public bool isStarted;
	[XmlAttribute("inTime")]
	public bool[] inTime;
	[XmlAttribute("collectionExist")]
	public bool[] isCollectionExist;
	[XmlAttribute("collectionGathered")]
	public bool[] isCollectionGathered;
	[XmlAttribute("soundValue")]
	public float soundValue;
	[XmlAttribute("musicValue")]
	public float musicValue;
	
	public SavedInfo () {
	}
	public SavedInfo (  int[] ls, 
	                  	int energy, 
	                  	Achievment[] ach, 
	                  	bool[] collections, 
	                    bool s, 
	                    bool m, 
	                    int[] que, 
	                    LanguageController.langEnum lang,
	                    bool  rated,
	                    bool  started,
	                    bool[] time,
	                    bool[] isCollection,
	                    bool[] isGathered,
	                    float _soundValue,
	                    float _musicValue
	                  ) 
	{
		levelStatus = ls;
		enegyAmount = energy;
		achievments = ach;
		collectionsElementOpened = collections;
		sound = s;
		music = m;
		achQue = que;
		language = lang;
		isRated = rated;
		isStarted = started;
		inTime = time;
		isCollectionExist = isCollection;
		isCollectionGathered = isGathered;
		soundValue = _soundValue;
		musicValue = _musicValue;
	}
	
	public int[] LevelStatus {
		get { return levelStatus; }
	}
	public int EnegyAmount {
		get { return enegyAmount; }
	}
	public Achievment[] getAchievments {
		get { return achievments; }
	}
	public bool[] Collections {
		get { return collectionsElementOpened; }
	}
	public bool Sound {
		get { return sound; }
	}

	public bool Music {
		get { return music; }
	}
	
	public int[] AchQue {
		get { return achQue; }
	}
	
	public LanguageController.langEnum Language {
		get { return language; }
	}	
	
	public bool IsRated {
	 	get { return isRated; }
	}
	
	public bool IsStarted {
		get { return isStarted; }
	}	
	
	public bool[] InTime {
		get { return inTime; }
	}
	public bool[] IsCollectionExist {
		get { return isCollectionExist; }
	}
	public bool[] IsCollectionGathered {
		get { return isCollectionGathered; }
	}
	
	public float MusicValue {
		get { return musicValue; }
	}
	
	public float SoundValue {
		get { return soundValue; }
	}
}
