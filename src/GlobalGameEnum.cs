/*
 * Holds the enums shared across the game. Their integer order matters wherever values serve as
 * array indexes, as AnimationController does with heroAnimMovEnum.
 */
using UnityEngine;

public class GlobalGameEnum
{
	public enum objectTag
	{
		Hero,
		CollisionPlane,
		SolidParent,
		Star
	};
	
	//по этим константам определяется агрегатное состояние героя
	public enum heroEnum
	{
		/// <summary>
		/// AnimationController compares Hero.type with Liquid to decide when to add the slip_up
		/// clip.
		/// </summary>
		Solid,
		Liquid,
		Aero
	};

	//по этим константам определяется гравитация героя
	public enum heroGravityEnum
	{
		Positive,
		Negative,
		Off
	};
	
	//animationator
	public enum heroAnimMovEnum
	{
		/// <summary>
		/// StartAnimation casts an index to this enum and checks its name for slip. It also plays
		/// movAnimNames at slip_up's position, so reordering or renaming members changes which
		/// clips are used.
		/// </summary>
		fly,
		landing_30,
		slip_30,
		runoff_30,
		landing_45,
		slip_45,
		runoff_45,
		landing_60,
		slip_60,
		runoff_60,
		landing_0,
		slip_0,
		slip_up,
		waiting_0,
		waiting_30,
		waiting_45
		
		
	};
	
	public enum heroAnimDopEnum
	{
		off,//0
		fan, //1
		joy_fly,//2
		joy_30,//3
		joy_45,//4
		anger_0,//5
		anger_30,//6
		anger_45,//7
		joy_180//8
	};
	
	public enum heroAnimBlinkEnum
	{
		blink_fly,
		blink_30,
		blink_45,
		blink_180
	};
	
	public enum heroAnimEmotionEnum
	{
		fear_fly,
		fear_30,
		fear_45,
		curiosity_fly,
		curiosity_30,
		curiosity_45
	};

	public enum collectionElement 
	{
		LovePotion,
		ElixirOfToothache,
		InvisibilityOil,
		BatteredFairySlippers,
		LeakyUnicornSlippers,
		WornDemonSlippers,
		RubberDuck,
		FavoriteSoother,
		ArcaneBeanbag,
		SongbirdStatue,
		OldFashionedTurtleStatue,
		SpittingFrogStatue,
		FairysMagicWand,
		DruidsStaff,
		ArchMagesScepter
	};

	public enum pullEnum
	{
		Fan,
		Magnet,
		Vacuum
	};
	
	public enum fireEnemyAnimEnum
	{
		Fly,
		Open,
		Close,
		Tremor
	};
	
	public enum killerEnum
	{
		Fire,
		Laser,
		Acid,
		Vacuum
	};
}
