/// <summary>
/// Holds compile-time string constants: one long share message and short keys, most equal to their
/// own names, for game modes, an ads purchase flag, fail and success counters and three guns.
/// </summary>
public class AppConstants
{
	/// <summary>
	/// Being const, the text is copied into each caller when that caller is compiled.
	/// </summary>
	public const string FB_TEXT = "Hey Guys, I have treated the Cursed Zombies and now they look like humans, what are you waiting for? Try this Zombie Surgeon Specialist Game HERE...\nhttps://play.google.com/store/apps/details?id=com.elnofen.zombie.doctor";

	public const string UNLOCK_ADS = "unlock_ads";

	public const string TIMEATTACK = "TIMEATTACK";

	public const string KILLSMISSION = "KILLSMISSION";

	public const string ESCAPEMISSION = "ESCAPEMISSION";

	public const string REMOVEADS_PURCHASED = "REMOVEADS_PURCHASED";

	public const string FREEMODE = "FREEMODE";

	public const string Level = "Level";

	public const string FAILCOUNTER = "FAILCOUNTER";

	public const string SUCCESSCOUNTER = "SUCCESSCOUNTER";

	public const string Gun2 = "Gun2";

	public const string Gun3 = "Gun3";

	public const string Gun4 = "Gun4";
}
