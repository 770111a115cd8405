/*
 * Holds app-wide settings that other classes read: ad network ids, purchase product ids with
 * fallback amounts and prices, coin rewards and hint costs, share and store URLs, screen-flow
 * switches, fonts and object-id prefixes. Most values are const and compiled into every caller, so
 * changing one requires a rebuild. The static fields can change at runtime, and
 * MyGameManager.Start fills the DB_CONNECTION_STRING fields at startup.
 */
using UnityEngine;

public class MyGameConstants {

	/***
	 * This class contains application information, IDs for AD networks, packs informations, etc
	 * 
	 ***/

	public const string APP_NAME_DEFAULT = "2 Pics Quiz";

	/// <summary>
	/// Both store URLs below are built from this value by const concatenation, so changing it
	/// changes both.
	/// </summary>
	public const string APP_BUNDLE_NAME = "com.dratavan.twopicsquiz";

	//AD NETWORK SELECT****************************************//
	public const string AD_NETWORK_SELECT_URL = "http://dratavan.example/select_ad_network.php";
	//AD NETWORK SELECT****************************************//


	//IN-APP ADS****************************************//
	public const string IN_APP_AD_URL = "http://dratavan.example/in_app_ad.php";  	
	/// <summary>
	/// Sent as the "platform" form field when MyInAppAdManager requests the ad list.
	/// </summary>
	public const string IN_APP_AD_PLATFORM = "1";
	//IN-APP ADS****************************************//

	//ADVERTISE IDs****************************************//
//	INMOBI
	public const string INMOBI_ID = "YOUR_INMOBI_ID";	
//ADMOB
	public const string ADMOB_ID_BANNER_ANDROID = "YOUR_ADMOB_BANNER_ID";
	public const string ADMOB_ID_INTERSTITIAL_ANDROID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public const string ADMOB_TEST_DEVICE = "YOUR_ADMOB_TEST_DEVICE_ID";
	public const int ADMOB_NUMBER_SCREENS_FOR_INTERSTITIAL = 70;
// VIDEO
	public const int MAX_VIDEO_PLAY_PER_DAY = 5;
// VUNGLE
	public const string VUNGLE_APP_ID = "com.dratavan.twopicsquiz";
// FLURRY
	public const string FLURRY_APP_API_KEY = "YOUR_FLURRY_API_KEY";

	/// <summary>
	/// MyFlurryManager matches incoming space names against these three with Equals, so they must
	/// equal the names used for fetching; if two were equal, the banner branch would win.
	/// </summary>
	public const string FLURRY_ID_BANNER = "2 Pics Quiz - Banner";
	public const string FLURRY_ID_INTERSTITIAL = "2 Pics Quiz - Interstitial";
	public const string FLURRY_ID_VIDEO = "2 Pics Quiz - Video";

// ADCOLONY
	public const string ADCOLONY_CLIENT_OPTIONS = "version:1.00,store:google";
	public const string ADCOLONY_APPID = "YOUR_ADCOLONY_APP_ID";
	public const string ADCOLONY_ZONEID = "YOUR_ADCOLONY_ZONE_ID";
	//ADVERTISE IDs****************************************//

	//IN-APP PURCHASE****************************************//
	public const string GOOGLE_PLAY_SECRET = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	
	
	/// <summary>
	/// Product ids for the five coin packs; each pairs with the amount and default price of the
	/// same number.
	/// </summary>
	public const string COIN_PACK1_ID = "coinpack1";
	public const string COIN_PACK2_ID = "coinpack2";
	public const string COIN_PACK3_ID = "coinpack3";
	public const string COIN_PACK4_ID = "coinpack4";
	public const string COIN_PACK5_ID = "coinpack5";


	//This values are just backup
	public static int COIN_PACK1_COIN_AMOUNT = 1000;
	/// <summary>
	/// Amounts and prices are static rather than const, so they can be overwritten at runtime.
	/// </summary>
	public static int COIN_PACK2_COIN_AMOUNT = 2500;
	public static int COIN_PACK3_COIN_AMOUNT = 7500;
	public static int COIN_PACK4_COIN_AMOUNT = 20000;
	public static int COIN_PACK5_COIN_AMOUNT = 50000;
	public static string COIN_PACK1_DEFAULT_PRICE= "$0.99";
	public static string COIN_PACK2_DEFAULT_PRICE = "$1.99";
	public static string COIN_PACK3_DEFAULT_PRICE = "$4.99";
	public static string COIN_PACK4_DEFAULT_PRICE = "$9.99";
	public static string COIN_PACK5_DEFAULT_PRICE = "$19.99";


	//IN-APP PURCHASE****************************************//



	//COINS****************************************//
	public const int COIN_FIRST_TIME = 1000;

	//FreeCoin
	public const int COIN_FREE_PER_DAY = 30;

	//Apps
	public const int COIN_SOLVE_LEVEL = 30;
	/// <summary>
	/// Rewards added to the stored coin total for finishing a stage or a category.
	/// </summary>
	public const int COIN_SOLVE_STAGE = 100;
	public const int COIN_SOLVE_CATEGORY = 100;


	//Hint
	public const int COIN_HINT_SHOW_LETTER = 200;
	/// <summary>
	/// Coin costs of the three hint kinds that MyHintDialogBoxManager can show.
	/// </summary>
	public const int COIN_HINT_REMOVE_LETTER = 50;
	public const int COIN_HINT_SOLVE_QUESTION = 300;
		

	//Facebook purpose (id 9000)
	public const int COIN_FACEBOOK_APP_SHARE = 250;
	/// <summary>
	/// COIN_FACEBOOK_APP_SHARE is added once in FacebookFeed, e.g. 400 becomes 650.
	/// </summary>
	public const int COIN_FACEBOOK_LIKE_US = 250;

	//Rate (id 11000)
	public const int COIN_RATE_APP = 250;

	//Video (id 10000)
	public const int COIN_WATCH_VIDEO = 30;
	//COINS****************************************//



	// PAGE URLS****************************************//

	public const string APP_MARKET_URL = "market://details?id=" + MyGameConstants.APP_BUNDLE_NAME;
	/// <summary>
	/// Passed as the link argument of FB.Feed in MyFacebookManager.
	/// </summary>
	public const string APP_WEB_URL = "http://play.google.com/store/apps/details?id=" + MyGameConstants.APP_BUNDLE_NAME;

	// PAGE URLS****************************************//

	// HOW TO SHARE ON FACEBOOK****************************************//
	public const string COMPANY_NAME = "DrataVan";
	/// <summary>
	/// COMPANY_URL and APP_DESCRIPTION are also passed to FB.Feed as feed fields.
	/// </summary>
	public const string COMPANY_URL = "www.dratavan.example";
	public const string APP_DESCRIPTION = "Combine the shown 2 pictures and guess the word! Have fun with this interesting game!";
	// HOW TO SHARE ON FACEBOOK EMD****************************************//
	
	public const string WEBSITE_URL = "market://search?q=pub:" + COMPANY_NAME;
	public const string FACEBOOK_PAGE_URL = "http://www.facebook.com/dratavan";
	public const string FACEBOOK_MARKET_URL = "fb://page/YOUR_PAGE_ID"; //fb://page/PAGE_ID



	


	// REMOVE CHOOSE LEVEL SCREENS ****************************************//
	public const bool USE_CHOOSE_CATEGORY = false;
	/// <summary>
	/// Const switches for which selection screens appear; changing them requires a rebuild.
	/// </summary>
	public const bool USE_CHOOSE_STAGE = true;
	public const bool USE_CHOOSE_LEVEL = true;
	// REMOVE CHOOSE LEVEL SCREENS ****************************************//

	
	// IMAGE_IN_LEVEL_BUTTON ****************************************//
	public const bool USE_IMAGE_IN_LEVEL_BUTTON = true;
	/// <summary>
	/// Ids 1 to 3 map to fixed names; any other id, e.g. 0 or 4, returns "No category".
	/// </summary>
	public static string GetCategoryName(int categoryId)
	{
		switch(categoryId)
		{
		case 1:
			return "Category1";
		case 2:
			return "Category2";
		case 3:
			return "Category3";
		default:
			return "No category";
		}
	}
	//End IMAGE_IN_LEVEL_BUTTON****************************************//
	
	
	// MANAGE LANGUAGE ****************************************//
	public const string DEFAULT_LANGUAGE = "English";
	/// <summary>
	/// MyGameManager copies these files from StreamingAssets to persistentDataPath, overwriting the
	/// question file on each start but copying the other two only when missing.
	/// </summary>
	public static string FILE_QUESTION_NAME = "libquest.dll";
	public static string FILE_GAMESTATE_NAME = "libgamestate.dll";
	public static string FILE_HINT_NAME = "libhint.dll";
	/// <summary>
	/// Null until MyGameManager.Start sets each to "URI=file:" plus persistentDataPath, "/" and the
	/// file name; reading earlier yields null.
	/// </summary>
	public static string  DB_CONNECTION_STRING_FILE_QUESTION = null;
	public static string  DB_CONNECTION_STRING_FILE_GAMESTATE = null;
	public static string  DB_CONNECTION_STRING_FILE_HINT = null;
	
	/// <summary>
	/// Const flags for language handling; with both as set, only the default language is used.
	/// </summary>
	public const bool ONLY_USE_DEFAULT_LANGUAGE = true;
	
	public const bool SUPPORT_KOREAN = false;

	public static string FONT_TITLE_KOREAN = "Fonts/Americano_bold_korean";
	public static string FONT_TITLE_LATIN = "Fonts/Cabin-Bold-TTF";
	public static string FONT_MESSAGE_LATIN = "Fonts/MICROSS";
	public static string FONT_MESSAGE_KOREAN = "Fonts/AAmericanoL";
	public static string FONT_OTHER_LATIN = "Fonts/Broadway_latin";
	public static string FONT_OTHER_KOREAN = "Fonts/Americano_bold_korean";
	
	public static float FONT_TITLE_KOREAN_Y_CHANGE = 0.03f;
	public static float FONT_MESSAGE_KOREAN_Y_CHANGE = 0.07f;
	public static float FONT_OTHER_KOREAN_Y_CHANGE = 0.03f;
	/// <summary>
	/// Lists one language, matching DEFAULT_LANGUAGE.
	/// </summary>
	public static string[] AVAILABLE_LANGUAGES = new string[] {"English"};
	//End MANAGE LANGUAGE ****************************************//
	
	
	
	//Object ids ****************************************//
	public const int PREFIX_ANSWER_ID = 1000;
	/// <summary>
	/// The prefixes are 1000 apart, so a prefix plus an index below 1000 stays out of the next
	/// prefix's range.
	/// </summary>
	public const int PREFIX_OPTION_ID = 2000;
	public const int PREFIX_OPTION_BACK_ID = 3000;
	public const int PREFIX_ANSWER_BLANK_SPACE_ID = 4000;
	
	public const int PREFIX_STAGE_BUTTON_ID = 5000;
	public const int PREFIX_LEVEL_BUTTON_ID = 6000;
	
	/// <summary>
	/// MyInAppAdManager names ad buttons with this plus a zero-based index: 7000, 7001 and so on.
	/// </summary>
	public const int PREFIX_IP_APP_AD_ID = 7000;
	
	//Object ids****************************************//
	
	
	
	
}
