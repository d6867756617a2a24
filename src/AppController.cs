/// <summary>
/// App-wide flags; Lovin sets adShowing from AppLovin's events.
/// </summary>
public class AppController
{
	public static bool adShowing;
}
