/// <summary>
/// This game's own ids; appId is its store link, the one that ends the share text.
/// </summary>
public static class AdsIds
{
	public static readonly string appId = AppConstants.FB_TEXT.Substring(AppConstants.FB_TEXT.LastIndexOf('\n') + 1);
}
