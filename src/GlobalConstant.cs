/*
 * Holds game-wide state in static fields that any script can read and write. Fields without an
 * initializer start at false or 0. The initialized fields set the starting health, the fire
 * timing, the damage ratios and the fight-control flag. Because the fields are static, values
 * persist across scene loads until other code changes them. LevelSelectionController writes
 * currentLevel, and MissionObjective reads it as an index.
 */
using UnityEngine;
public static class GlobalConstant
{
	//gamePlay
	public static bool isAttack;
	public static bool shootPos;
	public static bool isGameOver;
	public static bool runOnFire;
	public static bool isShootControlOn;
	public static bool isRife;
	public static bool isPistol;
	public static int CurrrentGun;
	public static bool isSwitchButtonPress;
	public static bool isReloadingTime;
	public static bool isEnemyFight;
	public static bool isFastRunnig;
	public static float playerStamina;
	public static bool isOnGunShopingPoint;
	public static bool isbuyItem;
	public static int ammoCount;
	public static bool isAmmoOut;
	public static bool isguide;
	public static bool isChangeControllToFire;
	public static bool isPause;
	public static bool isOnVehicle;
	public static bool isHumanFireOnCar;
	public static bool enemyOnFront;
	public static bool isFireing;
	public static bool inCar;
	public static bool InAPP;
	public static bool isGunStor;

	public static float firtFireTime = 0.8f;
	public static float playerHealth = 100;
	public static float enemyHealth = 100;
	public static float HpDecRatioPlayer = 2;
	public static float HpDecRatioEnemy = 100;
	public static float hitPower = 5;
	public static bool isFightControlOn = true;
	public static int watchVideo = 1;
	public static bool policeManActive;
	public static bool isOnBike;
	public static int currentLevel;
}
