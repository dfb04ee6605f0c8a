/*
 * Holds one public constant string that other code can reference as a key.
 */
namespace wk2014.droid {
	public static class ApplicationSettings
	{
		public const string PREFS_KEY = "wk2014";
	}
}
