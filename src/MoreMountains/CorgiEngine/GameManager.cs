using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
	/// <summary>
	/// Game-wide state for the level scene.
	/// </summary>
	public class GameManager : PersistentSingleton<GameManager>
	{
		/// <summary>
		/// Music plays unless the player turned it off.
		/// </summary>
		public bool isMusic = true;

		/// <summary>
		/// The level that level selection picked.
		/// </summary>
		public int currentLevel
		{
			get { return GlobalConstant.currentLevel; }
		}
	}
}
