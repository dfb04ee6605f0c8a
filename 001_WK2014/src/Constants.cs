/*
 * Enumerations shared across the app for device platforms, match states, match event sides and
 * types, banner kinds and screen kinds.
 */
namespace WK2014
{
	/// <summary>
	/// With no explicit values, iOS is 0 and Android is 1, so reordering the members changes their
	/// integers.
	/// </summary>
	public enum DeviceType
	{
		iOS,
		Android
	}

	public enum MatchState
	{
		Result = 0,
		Program = 1,
		Playing = 2,
	}

	public enum MatchEventSide
	{ 
		HOME = 0,
		AWAY = 1,
		NEUTRAL = 3,
	}

	public enum MatchEventType
	{
		WISSEL = 0,
		HERVATTING = 1,
		STATUS = 2,
		OVERTREDING = 3,
		DOELPOGING = 4,
		KAARTGEEL1 = 5,
		KAARTGEEL2 = 6,
		KAARTROOD = 7,
		DOELPUNT = 8,
		EIGENDOELPUNT = 9,
		PenaltyMiss = 10,
		PenaltyGoal = 11,
		/// <summary>
		/// Its explicit value of 999 stays fixed even when members are added before it.
		/// </summary>
		ONBEKEND = 999,
	}

	public enum BannerType
	{
		Default = 0,
		Home = 1,
		Splash = 2,
		SplashEmpty = 3,
	}

	public enum ScreenType
	{
		HTMLPAGINA = 0,
		PAGINAOVERZICHT = 1,
		HOME = 3, // Home scherm
		NIEUWS = 4, // Nieuwsscherm
		MATCHCENTER = 5,
		SPEELSCHEMA = 6, // Speelschema
		LIDWORDEN = 7,
		TWITTER = 8,
		FACEBOOK = 9,
		INSTAGRAM = 10,
		VIDEOS = 11,
		DEELNEMERS = 12,
		SPEELSTEDEN = 13,
		MORE = 14,
		MELDPROBLEEM = 15,
		WAARDEERAPP = 16,
		Trending = 17,
		Xtra = 18,
	}
}
