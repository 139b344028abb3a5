/*
 * Runs the bus game's main menu. Awake starts ads, game services and Android billing, loads or
 * creates the saved profile, and restores the UI from PlayerPrefs keys such as GameCash, PlayerXp,
 * Lang, Control, Audio and GameQuality. PlayerPrefs is the shared store: button handlers write to
 * it, and Update reads it back every frame to redraw localized labels, the showroom panel for the
 * bus on screen, the season highlight and the graphics setting. Static billing handlers chain
 * purchase, consume and cash credit through AndroidInAppPurchaseManager events. Game modes are
 * chosen through GlobalValues, and the LoadScene coroutine then opens scene build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Net;
using System.IO;
using SA.Common.Pattern;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// Expects every Inspector reference to be assigned, because most methods index the arrays directly
/// without checks: busObj needs three entries, Season needs four and L_Tier needs ten.
/// </summary>
public class MainMenuUIManager : MonoBehaviour 
{
	/// <summary>
	/// Holds the scene load started by LoadScene so the coroutine can poll its progress on each
	/// frame.
	/// </summary>
	private AsyncOperation ao;

	/// <summary>
	/// Assigned in Awake to the most recently woken instance. The setter is public, so any script
	/// can replace it.
	/// </summary>
	public static MainMenuUIManager Instance { get; set; }
	public GameObject loadingScreen;
	public GameObject careerPanel;
	public GameObject bgPanel;
	public GameObject map;
	public GameObject mainMenuButtonsPanel;
	public GameObject gameBanner;
	public GameObject optionPanel;
	public GameObject garragePanal;
	/// <summary>
	/// Showroom buses at indexes 0, 1 and 2. The carousel methods keep exactly one of them active,
	/// and that active bus decides which VehicleNUpgrade panel Update draws and which bus the buy,
	/// upgrade and select buttons act on.
	/// </summary>
	public GameObject[] busObj;
	/// <summary>
	/// Carousel arrows. The left one is hidden while the first bus is shown, and the right one is
	/// hidden while the last bus is shown.
	/// </summary>
	public GameObject GleftButton;
	public GameObject GRightButton;
	public GameObject muteImage;
	public GameObject Namepanel;
	public GameObject Buttons;
	public GameObject LandingPage;
	public GameObject NoAds;
	public GameObject networkErrorPanel;
	/// <summary>
	/// Season toggles. Update treats index 0 as Sunny, 1 as Night, 2 as DRain and 3 as NRain when
	/// it highlights GlobalValues.SeasonMode.
	/// </summary>
	public Button[] Season;
	public Button Free;



	/// <summary>
	/// Ten tier labels. Each Language method writes all ten, and indexes 0 and 1 both receive the
	/// tier-1 text.
	/// </summary>
	public Text[] L_Tier = new Text[10];
	ConnectionTesterStatus ConnectionTestResult = ConnectionTesterStatus.Undetermined;
	public GameObject UpgradeButtom;
	public GameObject buyButton;
	public GameObject SelectButton;
	public string FirstRun;
	public InputField nameFiled;
	/// <summary>
	/// Serialized profile. After Load fills it, Awake overwrites its XP, cash and bus health from
	/// PlayerPrefs, so those individual keys hold the live values rather than the "Save" string.
	/// </summary>
	public SaveState state;	
	public string NameP;

	//for Bus
	public Text UpgradeCost;
	public Text BusPurchaseStatus;
	public Text PlayerXp;
	public Text playerNameTxt;
	public Text SelectButtonText;
	public Text PlayerCash;

	//for Language
	public Text L_Career;
	public Text L_Route;
	public Text L_showroom;
	public Text L_Option;
	public Text L_Play;
	public Text L_Credits;
	public Text L_Language;
	public Text L_BuyBus;
	public Text L_ComingSoon;
	public Text L_newBus;
	public Text L_Climate;
	public Text L_NewTier;
	public Text L_options;
	public Text L_low;
	public Text L_medium;
	public Text L_high;
	public Text L_graphicSetting;
	public Text L_sound;
	public Text L_rateUs;
	public Text L_credits;
	public Text L_comingSoon;
	public Text L_language;
	public Text L_moreGames;
	public Text L_careerMode;
	public Text L_freeMode;
	public Text L_Sunny;
	public Text L_night;
	public Text L_dayRain;
	public Text L_NightRain;
	public Text L_Loading;
	public Text L_set;

	//For IAP
	public Text IAP1000;
	public Text IAP2500;
	public Text IAP5500;
	public Text IAPRemoveAds;
	public Text LogText;





    //For RCC-Variables
 public Image AccelarationBar;
	public Image DurablityBar;
	public Image SpeedBar;
	public Image HandlingBar;
	/// <summary>
	/// Shows LoadScene progress and jumps to 1 once the load reaches its activation hold.
	/// </summary>
	public Slider loadingBar;
	/// <summary>
	/// Graphics slider with three stops: 0 for Low, 0.5 for Medium and 1 for High. Awake sets it
	/// from GameQuality, and Update writes it back every frame.
	/// </summary>
	public Slider GraphicSetting;

	public Image RouteComplitionBar;
	/// <summary>
	/// Copied from the "Route" key and used directly as the bar's fill amount, which Unity clamps
	/// to the range 0 to 1.
	/// </summary>
	public float routeComplition;

	#region attributes
	/// <summary>
	/// Store product IDs, matched by string in the purchase and consume handlers. The three coin
	/// packs are consumed after purchase and credited on consume. The remove-ads product is never
	/// consumed in this class; it only sets the NoAds flag.
	/// </summary>
	public const string CONSUMABLE_PRODUCT_ID1 = "1000coins";
	public const string CONSUMABLE_PRODUCT_ID2 = "2500coins";
	public const string CONSUMABLE_PRODUCT_ID3 = "5500coins";
	public const string NON_CONSUMABLE_PRODUCT_ID = "removeads";
	#endregion

	/// <summary>
	/// The order of steps matters. Load must run before the tutorial flag and the profile values
	/// are read, because on a first launch it is Load that writes the default keys through
	/// FactoryPrefabData.
	/// </summary>
	void Awake()
	{
		// Ads and game services are started only if they are not already running. Update retries
		// the ad setup on every frame while GoogleMobileAd still reports that it is not
		// initialised.
		if (!GoogleMobileAd.IsInited) 
		{
			GoogleMobileAd.Init();
		}
		if (!UM_GameServiceManager.Instance.isActiveAndEnabled)
		{
			UM_GameServiceManager.Instance.Connect ();
		}

		//IAP
		init();

		// init attaches the billing listeners only once per process, because the static
		// ListnersAdded flag guards it, and it also connects on that first call. This line
		// connects again on every Awake, including later returns to the menu.
		AndroidInAppPurchaseManager.Client.Connect();



		// The landing overlay is shown only while GlobalValues.LandingPage is "No". Setting it to
		// "Yes" right after starting the coroutine stops a later return to this scene from showing
		// the overlay again.
		if(GlobalValues.LandingPage == "No")
		{
			StartCoroutine(landingPage());
			GlobalValues.LandingPage = "Yes";
		}


		Instance = this;
		// On a first launch Load writes Tutorial as "Yes", so the mode buttons below start
		// disabled.
		Load();
		// Localized prices are read once here, during Awake. Nothing in this class rewrites these
		// texts when product details arrive later in OnRetrieveProductsFinised.
		IAP1000.text = UM_InAppPurchaseManager.GetProductById(CONSUMABLE_PRODUCT_ID1).LocalizedPrice;
		IAP2500.text = UM_InAppPurchaseManager.GetProductById(CONSUMABLE_PRODUCT_ID2).LocalizedPrice;
		IAP5500.text = UM_InAppPurchaseManager.GetProductById(CONSUMABLE_PRODUCT_ID3).LocalizedPrice;
		IAPRemoveAds.text = UM_InAppPurchaseManager.GetProductById(NON_CONSUMABLE_PRODUCT_ID).LocalizedPrice;

		// While the tutorial is pending, free mode and the four season buttons are locked. Career,
		// which carriorMode turns into the tutorial mode, stays available.
		if(PlayerPrefs.GetString("Tutorial") == "Yes")
		{
			Free.interactable = false;
			Season[0].interactable = false;
			Season[1].interactable = false;
			Season[2].interactable = false;
			Season[3].interactable = false;

		}
		else
		{
			Free.interactable = true;
			Season[0].interactable = true;
			Season[1].interactable = true;
			Season[2].interactable = true;
			Season[3].interactable = true;
		}
	
		// The showroom starts on bus 0, which needs no purchase. Buy is hidden and select is
		// shown. The upgrade button starts disabled, and Vehicle1Upgrade enables it on the first
		// Update.
		buyButton.SetActive(false);
		SelectButton.SetActive(true);
		UpgradeButtom.GetComponent<Button>().interactable = false;

		// Reset to "No" on every visit to the menu, so any "Yes" set elsewhere never carries over
		// into a fresh session started from here.
		PlayerPrefs.SetString("levelReload","No");

		// If GameQuality is missing or holds another value, the slider keeps its scene value, and
		// Update then stores whatever level that value maps to.
		if(PlayerPrefs.GetString("GameQuality") == "Low")
		{
			GraphicSetting.value = 0;
		}
		else if(PlayerPrefs.GetString("GameQuality") == "Medium")
		{
			GraphicSetting.value = 0.5f;
		}
		else if(PlayerPrefs.GetString("GameQuality") == "High")
		{
			GraphicSetting.value = 1;
		}


		// Copies the live PlayerPrefs values into state, so the logged serialization reflects the
		// current keys rather than the stored "Save" string.
		state.gameXP = PlayerPrefs.GetFloat("PlayerXp");
		state.gameCash = PlayerPrefs.GetFloat("GameCash");
		state.BusHealth = PlayerPrefs.GetFloat("BusHealth");

		Debug.Log(Helper.Serialize<SaveState>(state));



		Buttons.SetActive(true);
		// An empty name shows until nameChange stores one.
		playerNameTxt.text = PlayerPrefs.GetString("PlayerName");


		// Sets the select label in the saved language. A Lang value outside 1 to 10 leaves the
		// label as authored in the scene.
		if(PlayerPrefs.GetInt("Lang") == 1)
		{
			SelectButtonText.text = "SELECTED";
		}
		else if(PlayerPrefs.GetInt("Lang") == 2)
		{
			SelectButtonText.text = "choisi";
		}
		else if(PlayerPrefs.GetInt("Lang") == 3)
		{
			SelectButtonText.text = "ausgewählt";
		}
		else if(PlayerPrefs.GetInt("Lang") == 4)
		{
			SelectButtonText.text = "selezionato";
		}
		else if(PlayerPrefs.GetInt("Lang") == 5)
		{
			SelectButtonText.text = "выбранный";
		}
		else if(PlayerPrefs.GetInt("Lang") == 6)
		{
			SelectButtonText.text = "seleccionado";
		}
		else if(PlayerPrefs.GetInt("Lang") == 7)
		{
			SelectButtonText.text = "seçilmiş";
		}
		else if(PlayerPrefs.GetInt("Lang") == 8)
		{
			SelectButtonText.text = "terpilih";
		}
		else if(PlayerPrefs.GetInt("Lang") == 9)
		{
			SelectButtonText.text = "selecionado";
		}
		else if(PlayerPrefs.GetInt("Lang") == 10)
		{
			SelectButtonText.text = "vybraný";
		}


		// Restores the steering mode into the two static flags on RCCCarControllerV2. Arrow clears
		// both, Acc turns on accelerometer steering, and Steer turns on the wheel. Any other
		// value, including a missing key, leaves both flags as they were.
		if(PlayerPrefs.GetString("Control") == "Arrow")
		{
			RCCCarControllerV2.useAccelerometerForSteer = false;
			RCCCarControllerV2.steeringWheelControl = false;
		}
		else if(PlayerPrefs.GetString("Control") == "Acc")
		{
			RCCCarControllerV2.useAccelerometerForSteer = true;
			RCCCarControllerV2.steeringWheelControl = false;

		}
		else if(PlayerPrefs.GetString("Control") == "Steer")
		{
			RCCCarControllerV2.useAccelerometerForSteer = false;
			RCCCarControllerV2.steeringWheelControl = true;
		}


		// For example, a stored Route of 0.5 fills half of the completion bar.
		routeComplition = PlayerPrefs.GetFloat("Route");
		RouteComplitionBar.fillAmount = routeComplition;

		// The loading screen stays hidden until LoadScene shows it.
		loadingScreen.SetActive (false);

		// A visible mute image means sound is off. A missing or unknown Audio value leaves the
		// image as authored, and Update then writes Audio from the image's state.
		if(PlayerPrefs.GetString("Audio") == "On")
		{
			muteImage.SetActive(false);
		}
		else if(PlayerPrefs.GetString("Audio") == "Off")
		{
			muteImage.SetActive(true);
		}

	}

	/// <summary>
	/// Puts the menu into its home layout. The left arrow is hidden and the right arrow shown
	/// because the carousel is assumed to start on bus 0.
	/// </summary>
	void Start () 
	{
		garragePanal.SetActive(false);
		optionPanel.SetActive(false);
		careerPanel.SetActive(false);
		mainMenuButtonsPanel.SetActive(true);
		gameBanner.SetActive(true);
		GleftButton.SetActive(false);
		GRightButton.SetActive(true);

	}
	/// <summary>
	/// Becomes true only after billing connects and product details are retrieved successfully.
	/// Nothing in this class resets it.
	/// </summary>
	static bool _isInited = false;

	public static bool isInited
	{
		get{ return _isInited;}
	}

	//Connection
	public static void init()
	{
		// The handlers are static and the events are static, so subscriptions outlive this object.
		// Without this guard, every later Awake would add another copy of each handler, and one
		// purchase event would run OnProductPurchased once per copy.
		if(ListnersAdded)
			return;

		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
		// OnBillingConnected removes itself when it runs, so it handles only the first setup
		// result.
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
		AndroidInAppPurchaseManager.Client.Connect();

		ListnersAdded = true;
	}

	static bool ListnersAdded = false;

	//Purchase Item by SKU Id
	public static void purchase(string SKU)
	{
		// Starts the store purchase flow. The result arrives later through ActionProductPurchased,
		// which calls OnProductPurchased.
		AndroidInAppPurchaseManager.Client.Purchase(SKU);
	}

	//Consume Item by SKU Id
	public static void consume(string SKU)
	{
		// Asks the store to consume the item. A successful consume credits cash in
		// OnProcessingConsumeProduct.
		AndroidInAppPurchaseManager.Client.Consume(SKU);
	}

	/// <summary>
	/// Coin pack button. It records the pack number, 1 to 4 across the four buttons, under the
	/// "Purchace" key. Cash is not added here; it is added only after the consume succeeds.
	/// </summary>
	public void _1000CoinsIAP()
	{
		AndroidInAppPurchaseManager.Client.Purchase(CONSUMABLE_PRODUCT_ID1);
		PlayerPrefs.SetInt("Purchace",1);

	}
	public void _2500CoinsIAP()
	{
		AndroidInAppPurchaseManager.Client.Purchase(CONSUMABLE_PRODUCT_ID2);
		PlayerPrefs.SetInt("Purchace",2);

	}
	public void _5500CoinsIAP()
	{
	
		AndroidInAppPurchaseManager.Client.Purchase(CONSUMABLE_PRODUCT_ID3);
		PlayerPrefs.SetInt("Purchace",3);

	}
	/// <summary>
	/// Requests remove-ads only when NoAds is exactly "False". A missing key reads as an empty
	/// string, so the button does nothing until FactoryPrefabData has written the default.
	/// </summary>
	public void NoAdsIAP()
	{
		if(PlayerPrefs.GetString("NoAds") == "False")
		{
			AndroidInAppPurchaseManager.Client.Purchase(NON_CONSUMABLE_PRODUCT_ID);
			PlayerPrefs.SetInt("Purchace",4);

		}
	}
	//When Product is Bought and needs to be Consumed
	static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase)
	{
		// Coin packs go straight to consumption. Remove-ads only sets the flag that hides ads. Any
		// other SKU is ignored.
		switch(purchase.SKU)
		{
		case CONSUMABLE_PRODUCT_ID1:
		case CONSUMABLE_PRODUCT_ID2:
		case CONSUMABLE_PRODUCT_ID3:
			consume(purchase.SKU);
			break;
		case NON_CONSUMABLE_PRODUCT_ID:
			PlayerPrefs.SetString("NoAds", "True");
			break;
		}
	}

	//when product has been successfully consumed
	static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase)
	{

		// Adds the pack's value to the float GameCash. For example, 100 cash plus a consumed
		// 2500coins gives 2600. Unknown SKUs leave cash unchanged.
		switch(purchase.SKU)
		{
		case CONSUMABLE_PRODUCT_ID1:
			PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash") + 1000);
			break;
		case CONSUMABLE_PRODUCT_ID2:
			PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash") + 2500);
			break;
		case CONSUMABLE_PRODUCT_ID3:
			PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash") + 5500);
			break;

		}
	}

	/// <summary>
	/// Only successful results reach the SKU handling. A failed or cancelled purchase is just
	/// logged with its response code and message.
	/// </summary>
	static void OnProductPurchased(BillingResult result)
	{
		if(result.IsSuccess)
		{
			OnProcessingPurchasedProduct(result.Purchase);
		}
		else
		{
		}
		Debug.Log("Purchased Responce: " + result.Response.ToString() + " " + result.Message);
	}

	/// <summary>
	/// A failed consume leaves the coin pack owned in the store inventory, and no cash is credited.
	/// </summary>
	static void OnProductConsumed(BillingResult result)
	{
		if(result.IsSuccess)
		{
			OnProcessingConsumeProduct(result.Purchase);
		}
		else
		{
		}
		Debug.Log("Cousume Responce: " + result.Response.ToString() + " " + result.Message);
	}

	/// <summary>
	/// This handler is one-shot: it unsubscribes before acting, so a later reconnect cannot start a
	/// second product request. On success it subscribes the retrieve handler before requesting
	/// details, so the callback cannot be missed.
	/// </summary>
	static void OnBillingConnected(BillingResult result)
	{
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;

		if(result.IsSuccess)
		{
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
			AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
		}

		Debug.Log("Connection Responce: " + result.Response.ToString() + " " + result.Message);
	}

	/// <summary>
	/// Also one-shot. On failure _isInited stays false, and nothing in this class retries the
	/// retrieval.
	/// </summary>
	static void OnRetrieveProductsFinised(BillingResult result)
	{
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

		if (result.IsSuccess)
		{
			UpdateStoreData();
			_isInited = true;
		}
		else
		{

		}


	}

	/// <summary>
	/// Restores purchases the inventory still holds. The else-if chain consumes at most one
	/// leftover coin pack per call. For example, if 1000coins and 5500coins are both owned, only
	/// 1000coins is consumed here. Remove-ads is checked on its own, outside that chain.
	/// </summary>
	static void UpdateStoreData()
	{




		foreach(GoogleProductTemplate item in AndroidInAppPurchaseManager.Client.Inventory.Products)
		{
			Debug.Log("Loaded product: " + item.Title);

		}

		if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(CONSUMABLE_PRODUCT_ID1))
		{
			consume(CONSUMABLE_PRODUCT_ID1);
		}
		else if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(CONSUMABLE_PRODUCT_ID2))
		{
			consume(CONSUMABLE_PRODUCT_ID2);
		}
		else if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(CONSUMABLE_PRODUCT_ID3))
		{
			consume(CONSUMABLE_PRODUCT_ID3);
		}

		if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(NON_CONSUMABLE_PRODUCT_ID))
		{
			PlayerPrefs.SetString("NoAds", "True");

		}






	}

	/// <summary>
	/// These store and social buttons each open a fixed external page through Application.OpenURL.
	/// They read and write no game state.
	/// </summary>
	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=cysaVex&hl=en");
	}

	public void rateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.galmeno.bussimulator18&hl=en#details-reviews");
	}

	public void Facebook()
	{
		Application.OpenURL ("https://www.facebook.com/cysavex/?ref=nf");
	}
	public void Twitter()
	{
		Application.OpenURL ("https://twitter.com/cysavex_gamer");
	}
	public void InstaGram()
	{
		Application.OpenURL ("https://www.instagram.com/3cubezinteractive/?hl=en");
	}
	public void Youtube()
	{
		Application.OpenURL ("https://www.youtube.com/channel/CHANNEL_ID");
	}
	public void GPlus()
	{
		Application.OpenURL ("https://plus.google.com/PROFILE_ID");
	}


	/// <summary>
	/// Stores Lang as 1 and writes the English labels. Update calls the LanguageN method matching
	/// Lang on every frame, so these labels are reassigned constantly, and any other change to them
	/// is overwritten on the next frame.
	/// </summary>
	public void Language1()
	{
		PlayerPrefs.SetInt ("Lang", 1);
		L_Career.text = "CAREER";
		L_Route.text = "ROUTE";
		L_showroom.text = "SHOWROOM";
		L_Option.text = "OPTION";

				L_Tier[0].text = "TIER 1";
				L_Tier[1].text = "TIER 1";
				L_Tier[2].text = "TIER 2";
				L_Tier[3].text = "TIER 3";
				L_Tier[4].text = "TIER 4";
				L_Tier[5].text = "TIER 5";
				L_Tier[6].text = "TIER 6";
				L_Tier[7].text = "TIER 7";
				L_Tier[8].text = "TIER 8";
				L_Tier[9].text = "TIER 9";

		L_Play.text = "PLAY";
		L_Credits.text = "CREDITS";
		L_Language.text = "LANGUAGE";
		L_BuyBus.text = "BUY BUS";
		L_ComingSoon.text = "COMING SOON";
		L_newBus.text = "NEW BUS";
		L_Climate.text = "CLIMATE CHANGES";
		L_NewTier.text = "NEW TIERS";
		L_options.text = "OPTION";
		L_low.text = "LOW";
		L_medium.text = "MEDIUM";
		L_high.text = "HIGH";
		L_graphicSetting.text = "GRAPHIC SETTING";
		L_sound.text = "SOUND";
		L_rateUs.text = "RATE US";
		L_credits.text = "CREDITS";
		L_comingSoon.text = "COMING SOON";
		L_language.text = "LANGUAGE";
		L_moreGames.text = "MORE GAMES";
		L_careerMode.text = "CAREER MODE";
		L_freeMode.text = "FREE MODE";
		L_Sunny.text = "SUNNY";
		L_night.text = "NIGHT";
		L_dayRain.text = "DAY RAIN";
		L_NightRain.text = "NIGHT RAIN";
		L_Loading.text = "LOADING";
		L_set.text = "SET";


	}
	/// <summary>
	/// Same label set as Language1, in French. Every LanguageN stores N in Lang, and the if-chains
	/// throughout this class read that number.
	/// </summary>
	public void Language2()
	{
		PlayerPrefs.SetInt ("Lang", 2);

		L_Career.text = "carrière";
		L_Route.text = "route";

		L_showroom.text = "Salle d'exposition";
		L_Option.text = "option";

				L_Tier[0].text = "étage 1";
				L_Tier[1].text = "étage 1";
				L_Tier[2].text = "étage 2";
				L_Tier[3].text = "étage 3";
				L_Tier[4].text = "étage 4";
				L_Tier[5].text = "étage 5";
				L_Tier[6].text = "étage 6";
				L_Tier[7].text = "étage 7";
				L_Tier[8].text = "étage 8";
				L_Tier[9].text = "étage 9";

		L_Play.text = "jouer";


		L_Credits.text = "crédits";
		L_Language.text = "la langue";
		L_BuyBus.text = "Acheter un bus";
		L_ComingSoon.text = "arrive bientôt";
		L_newBus.text = "Nouvel autobus";
		L_Climate.text = "les changements climatiques";
		L_NewTier.text = "Nouveaux niveaux";
		L_options.text = "option";
		L_low.text = "faible";
		L_medium.text = "moyen";
		L_high.text = "haute";
		L_graphicSetting.text = "Paramètres graphiques";
		L_sound.text = "du son";
		L_rateUs.text = "évaluez nous";
		L_credits.text = "crédits";
		L_comingSoon.text = "arrive bientôt";
		L_language.text = "la langue";
		L_moreGames.text = "plus de jeux";
		L_careerMode.text = "mode carrière";
		L_freeMode.text = "mode libre";
		L_Sunny.text = "ensoleillé";
		L_night.text = "nuit";
		L_dayRain.text = "Pluie de jour";
		L_NightRain.text = "Pluie de nuit";
		L_Loading.text = "chargement";
		L_set.text = "ensemble";

	}
	/// <summary>
	/// German label set, with Lang set to 3.
	/// </summary>
	public void Language3()
	{
		PlayerPrefs.SetInt ("Lang", 3);

		L_Career.text = "Karriere";
		L_Route.text = "Route";

		L_showroom.text = "Ausstellungsraum";
		L_Option.text = "Option";

				L_Tier[0].text = "Tier 1";
				L_Tier[1].text = "Tier 1";
				L_Tier[2].text = "Tier 2";
				L_Tier[3].text = "Tier 3";
				L_Tier[4].text = "Tier 4";
				L_Tier[5].text = "Tier 5";
				L_Tier[6].text = "Tier 6";
				L_Tier[7].text = "Tier 7";
				L_Tier[8].text = "Tier 8";
				L_Tier[9].text = "Tier 9";

		L_Play.text = "spielen";
		L_Credits.text = "Kredite";
		L_Language.text = "Sprache";
		L_BuyBus.text = "Bus kaufen";
		L_ComingSoon.text = "demnächst";
		L_newBus.text = "Neuer Bus";
		L_Climate.text = "Klimawandel";
		L_NewTier.text = "Neue stufen";
		L_options.text = "Option";
		L_low.text = "niedrig";
		L_medium.text = "Mittel";
		L_high.text = "hoch";
		L_graphicSetting.text = "Grafische Einstellungen";
		L_sound.text = "klingen";
		L_rateUs.text = "bewerten Sie uns";
		L_credits.text = "Kredite";
		L_comingSoon.text = "demnächst";
		L_language.text = "Sprache";
		L_moreGames.text = "mehr Spiele";
		L_careerMode.text = "Karrieremodus";
		L_freeMode.text = "Freier Modus";
		L_Sunny.text = "sonnig";
		L_night.text = "Nacht-";
		L_dayRain.text = "Tag Regen";
		L_NightRain.text = "Nachtregen";
		L_Loading.text = "Laden";
		L_set.text = "Set";


	}
	/// <summary>
	/// Italian label set, with Lang set to 4.
	/// </summary>
	public void Language4()
	{
		PlayerPrefs.SetInt ("Lang", 4);

		L_Career.text = "carriera";
		L_Route.text = "itinerario";


		L_showroom.text = "showroom";
		L_Option.text = "opzione";
			
				L_Tier[0].text = "fila 1";
				L_Tier[1].text = "fila 1";
				L_Tier[2].text = "fila 2";
				L_Tier[3].text = "fila 3";
				L_Tier[4].text = "fila 4";
				L_Tier[5].text = "fila 5";
				L_Tier[6].text = "fila 6";
				L_Tier[7].text = "fila 7";
				L_Tier[8].text = "fila 8";
				L_Tier[9].text = "fila 9";

		L_Play.text = "giocare";
		L_Credits.text = "crediti";
		L_Language.text = "Lingua";
		L_BuyBus.text = "Comprare autobus";
		L_ComingSoon.text = "Prossimamente";
		L_newBus.text = "Nuovo autobus";
		L_Climate.text = "cambiamenti climatici";
		L_NewTier.text = "Nuovi livelli";
		L_options.text = "opzione";
		L_low.text = "Basso";
		L_medium.text = "medio";
		L_high.text = "alto";
		L_graphicSetting.text = "Impostazioni grafiche";
		L_sound.text = "suono";
		L_rateUs.text = "Ci tasse";
		L_credits.text = "crediti";
		L_comingSoon.text = "Prossimamente";
		L_language.text = "Lingua";
		L_moreGames.text = "più giochi";
		L_careerMode.text = "modalità carriera";
		L_freeMode.text = "modalità libera";
		L_Sunny.text = "soleggiato";
		L_night.text = "notte";
		L_dayRain.text = "Giorno pioggia";
		L_NightRain.text = "Pioggia notturna";
		L_Loading.text = "Caricamento in corso";
		L_set.text = "impostato";


	}
	/// <summary>
	/// Russian label set, with Lang set to 5.
	/// </summary>
	public void Language5()
	{
		PlayerPrefs.SetInt ("Lang", 5);

		L_Career.text = "карьера";
		L_Route.text = "маршрут";

		L_showroom.text = "выставочный зал";
		L_Option.text = "вариант";

				L_Tier[0].text = "ярус 1";
				L_Tier[1].text = "ярус 1";
				L_Tier[2].text = "ярус 2";
				L_Tier[3].text = "ярус 3";
				L_Tier[4].text = "ярус 4";
				L_Tier[5].text = "ярус 5";
				L_Tier[6].text = "ярус 6";
				L_Tier[7].text = "ярус 7";
				L_Tier[8].text = "ярус 8";
				L_Tier[9].text = "ярус 9";

		L_Play.text = "играть";
		L_Credits.text = "кредиты";
		L_Language.text = "язык";
		L_BuyBus.text = "Купить автобус";
		L_ComingSoon.text = "скоро";
		L_newBus.text = "Новый автобус";
		L_Climate.text = "изменения климата";
		L_NewTier.text = "Новые уровни";
		L_options.text = "вариант";
		L_low.text = "низкий";
		L_medium.text = "средний";
		L_high.text = "высокая";
		L_graphicSetting.text = "Графические настройки";
		L_sound.text = "звук";
		L_rateUs.text = "оцените нас";
		L_credits.text = "кредиты";
		L_comingSoon.text = "скоро";
		L_language.text = "язык";
		L_moreGames.text = "больше игр";
		L_careerMode.text = "режим карьеры";
		L_freeMode.text = "свободный режим";
		L_Sunny.text = "солнечно";
		L_night.text = "ночь";
		L_dayRain.text = "Дневной дождь";
		L_NightRain.text = "ночной дождь";
		L_Loading.text = "погрузка";
		L_set.text = "задавать";


	}
	/// <summary>
	/// Spanish label set, with Lang set to 6.
	/// </summary>
	public void Language6()
	{
		PlayerPrefs.SetInt ("Lang", 6);

		L_Career.text = "carrera";
		L_Route.text = "ruta";
		L_showroom.text = "sala de exposición";
		L_Option.text = "opción";

				L_Tier[0].text = "nivel 1";
				L_Tier[1].text = "nivel 1";
				L_Tier[2].text = "nivel 2";
				L_Tier[3].text = "nivel 3";
				L_Tier[4].text = "nivel 4";
				L_Tier[5].text = "nivel 5";
				L_Tier[6].text = "nivel 6";
				L_Tier[7].text = "nivel 7";
				L_Tier[8].text = "nivel 8";
				L_Tier[9].text = "nivel 9";

		L_Play.text = "jugar";
		L_Credits.text = "créditos";
		L_Language.text = "idioma";
		L_BuyBus.text = "comprar autobuses";
		L_ComingSoon.text = "próximamente";
		L_newBus.text = "nuevo bus";
		L_Climate.text = "los cambios climáticos";
		L_NewTier.text = "nuevos niveles";
		L_options.text = "opción";
		L_low.text = "bajo";
		L_medium.text = "medio";
		L_high.text = "mayor";
		L_graphicSetting.text = "configuración de los gráficos";
		L_sound.text = "sonar";
		L_rateUs.text = "nos clasificaría";
		L_credits.text = "créditos";
		L_comingSoon.text = "próximamente";
		L_language.text = "idioma";
		L_moreGames.text = "más juegos";
		L_careerMode.text = "el modo carrera";
		L_freeMode.text = "el modo libre";
		L_Sunny.text = "nublado";
		L_night.text = "noche";
		L_dayRain.text = "lluvia día";
		L_NightRain.text = "lluvia de la noche";
		L_Loading.text = "carga";
		L_set.text = "conjunto";

	}
	/// <summary>
	/// Turkish label set, with Lang set to 7.
	/// </summary>
	public void Language7()
	{
		PlayerPrefs.SetInt ("Lang", 7);

		L_Career.text = "kariyer";
		L_Route.text = "rota";
			
		L_showroom.text = "sergi salonu";
		L_Option.text = "seçenek";
			
	
				L_Tier[0].text = "aşama 1";
				L_Tier[1].text = "aşama 1";
				L_Tier[2].text = "aşama 2";
				L_Tier[3].text = "aşama 3";
				L_Tier[4].text = "aşama 4";
				L_Tier[5].text = "aşama 5";
				L_Tier[6].text = "aşama 6";
				L_Tier[7].text = "aşama 7";
				L_Tier[8].text = "aşama 8";
				L_Tier[9].text = "aşama 9";
	
		L_Play.text = "oyun";
		L_Credits.text = "kredi";
		L_Language.text = "dil";
		L_BuyBus.text = "Otobüs satın al";
		L_ComingSoon.text = "Çok yakında";
		L_newBus.text = "Yeni otobüs";
		L_Climate.text = "iklim değişiklikleri";
		L_NewTier.text = "Yeni katmanlar";
		L_options.text = "seçenek";
		L_low.text = "düşük";
		L_medium.text = "orta";
		L_high.text = "yüksek";
		L_graphicSetting.text = "Grafik ayarları";
		L_sound.text = "ses";
		L_rateUs.text = "Bizi değerlendirin";
		L_credits.text = "kredi";
		L_comingSoon.text = "Çok yakında";
		L_language.text = "dil";
		L_moreGames.text = "daha fazla oyun";
		L_careerMode.text = "kariyer modu";
		L_freeMode.text = "serbest mod";
		L_Sunny.text = "güneşli";
		L_night.text = "gece";
		L_dayRain.text = "Yağmurlu";
		L_NightRain.text = "Gece yağmur";
		L_Loading.text = "Yükleniyor";
		L_set.text = "set";


	}
	/// <summary>
	/// Indonesian label set, with Lang set to 8.
	/// </summary>
	public void Language8()
	{
		PlayerPrefs.SetInt ("Lang", 8);

		L_Career.text = "karier";
		L_Route.text = "rute";

		L_showroom.text = "ruang pamer";
		L_Option.text = "pilihan";

				L_Tier[0].text = "tingkat 1";
				L_Tier[1].text = "tingkat 1";
				L_Tier[2].text = "tingkat 2";
				L_Tier[3].text = "tingkat 3";
				L_Tier[4].text = "tingkat 4";
				L_Tier[5].text = "tingkat 5";
				L_Tier[6].text = "tingkat 6";
				L_Tier[7].text = "tingkat 7";
				L_Tier[8].text = "tingkat 8";
				L_Tier[9].text = "tingkat 9";

		L_Play.text = "bermain";
		L_Credits.text = "Kredit";
		L_Language.text = "bahasa";
		L_BuyBus.text = "Beli bus";
		L_ComingSoon.text = "segera akan datang";
		L_newBus.text = "BUS BARU";
		L_Climate.text = "PERUBAHAN IKLIM";
		L_NewTier.text = "Tingkatan baru";
		L_options.text = "pilihan";
		L_low.text = "rendah";
		L_medium.text = "medium";
		L_high.text = "tinggi";
		L_graphicSetting.text = "Pengaturan grafis";
		L_sound.text = "suara";
		L_rateUs.text = "Menilai kita";
		L_credits.text = "Crrdits";
		L_comingSoon.text = "segera akan datang";
		L_language.text = "bahasa";
		L_moreGames.text = "lebih banyak permainan";
		L_careerMode.text = "mode karir";
		L_freeMode.text = "model bebas";
		L_Sunny.text = "cerah";
		L_night.text = "malam";
		L_dayRain.text = "Hari hujan";
		L_NightRain.text = "Hujan malam";
		L_Loading.text = "pemuatan";
		L_set.text = "set";

	}
	/// <summary>
	/// Portuguese label set, with Lang set to 9.
	/// </summary>
	public void Language9()
	{
		PlayerPrefs.SetInt ("Lang", 9);

		L_Career.text = "carreira";
		L_Route.text = "rota";

		L_showroom.text = "Showroom";
		L_Option.text = "opção";

				L_Tier[0].text = "camada 1";
				L_Tier[1].text = "camada 1";
				L_Tier[2].text = "camada 2";
				L_Tier[3].text = "camada 3";
				L_Tier[4].text = "camada 4";
				L_Tier[5].text = "camada 5";
				L_Tier[6].text = "camada 6";
				L_Tier[7].text = "camada 7";
				L_Tier[8].text = "camada 8";
				L_Tier[9].text = "camada 9";

		L_Play.text = "Toque";
		L_Credits.text = "Créditos";
		L_Language.text = "língua";
		L_BuyBus.text = "Comprar ônibus";
		L_ComingSoon.text = "em breve";
		L_newBus.text = "BUS NOVO";
		L_Climate.text = "MUDANÇAS CLIMÁTICAS";
		L_NewTier.text = "NORMAS NOVAS";
		L_options.text = "opção";
		L_low.text = "baixo";
		L_medium.text = "médio";
		L_high.text = "Alto";
		L_graphicSetting.text = "Configurações gráficas";
		L_sound.text = "som";
		L_rateUs.text = "nos avalie";
		L_credits.text = "Crrdits";
		L_comingSoon.text = "em breve";
		L_language.text = "língua";
		L_moreGames.text = "mais jogos";
		L_careerMode.text = "Modo carreira";
		L_freeMode.text = "modo livre";
		L_Sunny.text = "ensolarado";
		L_night.text = "noite";
		L_dayRain.text = "Chuva do dia";
		L_NightRain.text = "Chuva noturna";
		L_Loading.text = "Carregando";
		L_set.text = "conjunto";

	}
	/// <summary>
	/// Czech label set, with Lang set to 10.
	/// </summary>
	public void Language10()
	{
		PlayerPrefs.SetInt ("Lang", 10);

		L_Career.text = "kariéra";
		L_Route.text = "trasa";

		L_showroom.text = "showroom";
		L_Option.text = "volba";

				L_Tier[0].text = "řada 1";
				L_Tier[1].text = "řada 1";
				L_Tier[2].text = "řada 2";
				L_Tier[3].text = "řada 3";
				L_Tier[4].text = "řada 4";
				L_Tier[5].text = "řada 5";
				L_Tier[6].text = "řada 6";
				L_Tier[7].text = "řada 7";
				L_Tier[8].text = "řada 8";
				L_Tier[9].text = "řada 9";

		L_Play.text = "hrát";
		L_Credits.text = "kreditů";
		L_Language.text = "jazyk";
		L_BuyBus.text = "koupit autobus";
		L_ComingSoon.text = "Již brzy";
		L_newBus.text = "nový autobus";
		L_Climate.text = "klimatické změny";
		L_NewTier.text = "nová patra";
		L_options.text = "volba";
		L_low.text = "nízký";
		L_medium.text = "střední";
		L_high.text = "vyšší";
		L_graphicSetting.text = "nastavení grafiky";
		L_sound.text = "znít";
		L_rateUs.text = "hodnotit nás";
		L_credits.text = "kreditů";
		L_comingSoon.text = "Již brzy";
		L_language.text = "jazyk";
		L_moreGames.text = "více her";
		L_careerMode.text = "režim kariéry";
		L_freeMode.text = "režim zdarma";
		L_Sunny.text = "zakalený";
		L_night.text = "noční";
		L_dayRain.text = "den déšť";
		L_NightRain.text = "noční déšť";
		L_Loading.text = "nakládání";
		L_set.text = "sada";
		
	}
	/// <summary>
	/// Shows the overlay for 2.5 seconds of scaled game time, then hides it. The coroutine stops if
	/// this object is disabled or destroyed first.
	/// </summary>
	IEnumerator landingPage() 
	{
		LandingPage.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		LandingPage.SetActive(false);
	}


	//ADS

	public void ShowBanner()
	{
		// Shows an interstitial ad despite the method's name. Callers check that NoAds is "False"
		// before calling it.
		GoogleMobileAd.StartInterstitialAd();

	}
	public string sceneBannerId
	{
		// Joins the active scene's name and this object's name with an underscore. For example,
		// scene "Menu" and object "UI" give "Menu_UI".
		get { return SceneManager.GetActiveScene().name + "_" + gameObject.name; }
	}

	public void NameButton()
	{
		Namepanel.SetActive(true);
	}

	/// <summary>
	/// These four setters store the season codes that Update compares when it highlights the Season
	/// buttons.
	/// </summary>
	public void SunnyMode()
	{
		GlobalValues.SeasonMode = "Sunny";
	}
	public void NightMode()
	{
		GlobalValues.SeasonMode = "Night";
	}
	public void DayRain()
	{
		GlobalValues.SeasonMode = "DRain";
	}
	public void NightRain()
	{
		GlobalValues.SeasonMode = "NRain";
	}

	public void Save()
	{
		// Writes the whole state object as one string under "Save". Load calls this method on
		// first launch.
		PlayerPrefs.SetString("Save", Helper.Serialize<SaveState>(state));
	}

	public void Load()
	{
		// An existing "Save" key means the profile was created before. Its absence marks a first
		// launch, which creates a new state, opens the name panel, writes all default keys and
		// then saves.
		if(PlayerPrefs.HasKey("Save"))
		{
			state = Helper.Desrialize<SaveState>(PlayerPrefs.GetString("Save"));
		}
		else
		{
			state = new SaveState ();
			Namepanel.SetActive(true);
			FactoryPrefabData ();
			Save();
			Debug.Log ("No Save Data");

		}
	}

	/// <summary>
	/// Writes the first-launch defaults: 0 XP, 100 cash, tutorial pending, buses 2 and 3 locked, no
	/// upgrades, language 1, audio on, steering-wheel control and ads enabled. It neither clears
	/// "Save" nor sets PlayerName.
	/// </summary>
	public void FactoryPrefabData()//ToReset Game
	{
		PlayerPrefs.SetFloat ("PlayerXp", 0);
		PlayerPrefs.SetFloat ("GameCash", 100);
		PlayerPrefs.SetString("Tutorial","Yes");
		PlayerPrefs.SetString("Bus2","No");
		PlayerPrefs.SetString("Bus3","No");
		PlayerPrefs.SetInt("Upgrade1",0);
		PlayerPrefs.SetInt("Upgrade2",0);
		PlayerPrefs.SetInt("Upgrade3",0);
		PlayerPrefs.SetInt("Lang",1);
		PlayerPrefs.SetString("Audio","On");
		PlayerPrefs.SetString("Control","Steer");
		PlayerPrefs.SetString("NoAds","False");								


		// Only the first level starts unlocked.
		PlayerPrefs.SetInt("Level1",1);
		PlayerPrefs.SetInt("Level2",0);
		PlayerPrefs.SetInt("Level3",0);

		// Initial fill for the route completion bar shown in Awake.
		PlayerPrefs.SetFloat("Route",0.06666667f);


	}

	/// <summary>
	/// Rejects names longer than 8 characters without any message, and the name panel stays open.
	/// For example, "Driver123" has 9 characters and is refused. A name of 8 or fewer characters,
	/// including an empty one, is stored and the panel closes.
	/// </summary>
	public void nameChange()
	{
		if(nameFiled.text.Length > 8)
		{
			return;
		}
		NameP = nameFiled.text;
		FirstRun = "True";
		PlayerPrefs.SetString("FirstRun", "True");
		PlayerPrefs.SetString("PlayerName", NameP);
		playerNameTxt.text = PlayerPrefs.GetString("PlayerName");
		if(nameFiled.text.Length <= 8)
		{
			Namepanel.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the loading screen and loads scene build index 1 asynchronously, updating the bar on
	/// each frame until the switch is complete.
	/// </summary>
	IEnumerator LoadScene()
	{
		loadingScreen.SetActive (true);

		ao = SceneManager.LoadSceneAsync (1);
		// Holding activation keeps the menu on screen while the next scene loads. Unity then stops
		// reporting progress at 0.9 until activation is allowed.
		ao.allowSceneActivation = false;

		while (!ao.isDone) 
		{
			loadingBar.value = ao.progress;
			// Progress reaching 0.9 is the sign that loading is finished. The bar is set full and
			// activation is released, after which isDone becomes true and the loop ends.
			if (ao.progress == 0.9f) 
			{
				loadingBar.value = 1;
				ao.allowSceneActivation = true;

			}
			yield return null;
		}
	}
	/// <summary>
	/// Toggles the mute image and stores the matching Audio value. Update keeps the key in step
	/// with the image on every frame.
	/// </summary>
	public void Mute()
	{
		if(muteImage.activeSelf)
		{
			muteImage.SetActive(false);
			PlayerPrefs.SetString("Audio","On");
		}
		else if(!muteImage.activeSelf)
		{
			muteImage.SetActive(true);
			PlayerPrefs.SetString("Audio","Off");
		}
	}
	/// <summary>
	/// These three control buttons apply the same flag mapping Awake uses for the Control key and
	/// persist the choice, so the next Awake restores it.
	/// </summary>
	public void arrowControl()
	{
		RCCCarControllerV2.useAccelerometerForSteer = false;
		RCCCarControllerV2.steeringWheelControl = false;
		PlayerPrefs.SetString("Control", "Arrow");
	}
	public void accControl()
	{
		
		RCCCarControllerV2.useAccelerometerForSteer = true;
		RCCCarControllerV2.steeringWheelControl = false;
		PlayerPrefs.SetString("Control", "Acc");
	}
	public void SteeringControl()
	{
		RCCCarControllerV2.useAccelerometerForSteer = false;
		RCCCarControllerV2.steeringWheelControl = true;
		PlayerPrefs.SetString("Control", "Steer");
	}
	/// <summary>
	/// Opens the career panel over the menu. gameBanner stays active, so Escape still quits from
	/// here.
	/// </summary>
	public void Career()
	{
		careerPanel.SetActive(true);
		Buttons.SetActive(false);
		mainMenuButtonsPanel.SetActive(false);
	}
	/// <summary>
	/// Shows the ad, sets the mode and starts the scene load all in the same call.
	/// </summary>
	public void Route()
	{
		
		if(PlayerPrefs.GetString("NoAds") == "False")
		{
			ShowBanner();
		}
		GlobalValues.GameMode = "MiniMap";
		StartCoroutine(LoadScene());
	}
	/// <summary>
	/// Loads the gameplay scene in tutorial mode, with no ad.
	/// </summary>
	public void Tutorial()
	{
		GlobalValues.GameMode = "Tutorial";
		StartCoroutine(LoadScene());
	}



	/// <summary>
	/// Makes a blocking HTTP request and returns at most the first 80 characters of the body.
	/// GetResponse throws for error statuses and network failures, and the catch turns every
	/// exception into an empty string.
	/// </summary>
	public string GetHtmlFromUri(string resource)
	{
		string html = string.Empty;
		WebRequest req = WebRequest.Create(resource);
		try
		{
			using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
			{
				// A status from 200 through 298 counts as success. Any other status that gets this
				// far leaves the result empty.
				bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
				if (isSuccess)
				{
					using (TextReader reader = new StreamReader(resp.GetResponseStream()))
					{
						//We are limiting the array to 80 so we don't have
						//to parse the entire html document feel free to 
						//adjust (probably stay under 300)
						char[] cs = new char[80];
						// Read may fill fewer than 80 slots. The unfilled slots keep the '\0'
						// character and are still appended, so a successful call always returns
						// exactly 80 characters.
						reader.Read(cs, 0, cs.Length);
						foreach(char ch in cs)
						{
							html +=ch;
						}
					}
				}
			}
		}
		catch
		{
			return "";
		} 
		return html;     
	}


	bool isInternetCOnnected;

	/// <summary>
	/// Returns true as soon as any response arrives. Only WebException is caught, so other
	/// exceptions propagate to the caller.
	/// </summary>
	public static bool WebRequestTest()
	{
		string URL = "http://www.google.com";
		//Create a request
		try
		{
			WebRequest WebRequestObject = WebRequest.Create(URL);
			WebResponse Response = WebRequestObject.GetResponse();
			print(WebRequestObject);
			print(Response);
			Response.Close();
			return true;
		}
		catch(System.Net.WebException)
		{
			return false;
		}
	}


	/// <summary>
	/// Runs the blocking GetHtmlFromUri on a thread-pool thread through Task.Run, so the request
	/// does not freeze the frame. An empty result opens the network error panel. A reply containing
	/// the schema.org/WebPage marker opens the map. A non-empty reply without the marker changes
	/// nothing.
	/// </summary>
	public async void carriorMode()
	{
		string html = await Task.Run(() => GetHtmlFromUri("http://google.com"));
		if (html == string.Empty)
		{
			networkErrorPanel.SetActive (true);

		}
		else if(html.Contains("schema.org/WebPage"))
		{
			bgPanel.SetActive(true);
			Buttons.SetActive(false);
			careerPanel.SetActive(false);
			map.SetActive(true);

			// Tutorial "No" selects the "Carrior" mode and "Yes" selects Tutorial, each showing an
			// ad unless ads were removed. Any other Tutorial value opens the map without setting a
			// mode. This method never loads a scene.
			if(PlayerPrefs.GetString("Tutorial") == "No")
			{
				if (PlayerPrefs.GetString ("NoAds") == "False") 
				{
					ShowBanner ();
				}
				LogText.text = "connected";

				GlobalValues.GameMode = "Carrior";
			
			}
			else if(PlayerPrefs.GetString("Tutorial") == "Yes")
			{
				LogText.text = "connected";

				GlobalValues.GameMode = "Tutorial";
				if (PlayerPrefs.GetString ("NoAds") == "False") 
				{
					ShowBanner ();
				}
			}
		}
	}
	/// <summary>
	/// Sets the mode and may show an ad, but loads no scene.
	/// </summary>
	public void FreeMode()
	{
		if(PlayerPrefs.GetString("NoAds") == "False")
		{
			ShowBanner();
		}
		GlobalValues.GameMode = "Free";
	}
	/// <summary>
	/// Hiding gameBanner also disables Escape-to-quit in Update while the showroom is open.
	/// </summary>
	public void ShowroomButtonClicked()
	{
		gameBanner.SetActive(false);
		Buttons.SetActive(false);
		garragePanal.SetActive(true);
		mainMenuButtonsPanel.SetActive(false);

	}

	/// <summary>
	/// Restores the home layout that ShowroomButtonClicked hid.
	/// </summary>
	public void showRoomBackButton()
	{
		Buttons.SetActive(true);
		gameBanner.SetActive(true);
		garragePanal.SetActive(false);
		mainMenuButtonsPanel.SetActive(true);
	}

	/// <summary>
	/// The first active bus in index order becomes GlobalValues.activebus. The label set here is
	/// recomputed by Update on every frame. For buses 1 and 2 the select button is visible only
	/// while Vehicle2Upgrade or Vehicle3Upgrade find the bus owned.
	/// </summary>
	public void ShowRoomSelectButton()
	{
		if(busObj[0].activeSelf)
		{
			GlobalValues.activebus = 0;

			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				SelectButtonText.text = "SELECTED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				SelectButtonText.text = "choisi";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				SelectButtonText.text = "ausgewählt";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				SelectButtonText.text = "selezionato";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				SelectButtonText.text = "выбранный";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				SelectButtonText.text = "seleccionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				SelectButtonText.text = "seçilmiş";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				SelectButtonText.text = "terpilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				SelectButtonText.text = "selecionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				SelectButtonText.text = "vybraný";
			}

		}
		else if(busObj[1].activeSelf)
		{
			GlobalValues.activebus = 1;

			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				SelectButtonText.text = "SELECTED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				SelectButtonText.text = "choisi";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				SelectButtonText.text = "ausgewählt";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				SelectButtonText.text = "selezionato";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				SelectButtonText.text = "выбранный";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				SelectButtonText.text = "seleccionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				SelectButtonText.text = "seçilmiş";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				SelectButtonText.text = "terpilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				SelectButtonText.text = "selecionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				SelectButtonText.text = "vybraný";
			}


		}
		else if(busObj[2].activeSelf)
		{
			GlobalValues.activebus = 2;


			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				SelectButtonText.text = "SELECTED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				SelectButtonText.text = "choisi";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				SelectButtonText.text = "ausgewählt";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				SelectButtonText.text = "selezionato";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				SelectButtonText.text = "выбранный";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				SelectButtonText.text = "seleccionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				SelectButtonText.text = "seçilmiş";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				SelectButtonText.text = "terpilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				SelectButtonText.text = "selecionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				SelectButtonText.text = "vybraný";
			}


		}
	}

	/// <summary>
	/// Buying needs both thresholds, but only cash is spent. For example, 25000 XP and 2500 cash
	/// unlock bus 2 and leave 500 cash, with XP unchanged. There is no branch for bus 0, and bus 3
	/// needs 40000 XP and 3000 cash.
	/// </summary>
	public void ShowRoomBuyButton()
	{
		if(busObj[1].activeSelf)
		{
			if(PlayerPrefs.GetFloat("PlayerXp") >= 20000 && PlayerPrefs.GetFloat("GameCash") >= 2000)
			{
				PlayerPrefs.SetString("Bus2", "Yes");
				PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-2000);
				buyButton.SetActive(false);
				SelectButton.SetActive(true);
			}
		}
		else if(busObj[2].activeSelf)
		{
			if(PlayerPrefs.GetFloat("PlayerXp") >= 40000 && PlayerPrefs.GetFloat("GameCash") >= 3000)
			{
				PlayerPrefs.SetString("Bus3", "Yes");
				PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-3000);
				buyButton.SetActive(false);
				SelectButton.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Each bus has upgrade levels 0 to 3, stored under Upgrade1, Upgrade2 or Upgrade3. The step
	/// costs are 250, 500 and 750 for bus 1, 500, 750 and 1000 for bus 2, and 750, 1000 and 1250
	/// for bus 3. At level 3 no branch matches, so the button does nothing.
	/// </summary>
	public void UpgradeButton()
	{
		if(busObj[0].activeSelf)
		{
			if(PlayerPrefs.GetInt("Upgrade1") == 0)
			{
				if(PlayerPrefs.GetFloat("GameCash") >= 250)
				{
					PlayerPrefs.SetInt("Upgrade1",1);
					PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-250);
					// The button is disabled right after paying, but while bus 0 is shown
					// Vehicle1Upgrade sets it interactable again on the next frame.
					UpgradeButtom.GetComponent<Button>().interactable = false;
				}
			}
			else if(PlayerPrefs.GetInt("Upgrade1") == 1)
			{
				if(PlayerPrefs.GetFloat("GameCash") >= 500)
				{
					PlayerPrefs.SetInt("Upgrade1",2);
					PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-500);
					UpgradeButtom.GetComponent<Button>().interactable = false;
				}
			}
			else if(PlayerPrefs.GetInt("Upgrade1") == 2)
			{
				if(PlayerPrefs.GetFloat("GameCash") >= 750)
				{
					PlayerPrefs.SetInt("Upgrade1",3);
					PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-750);

				}
			}
		}
		else if(busObj[1].activeSelf)
		{
			// Buses 2 and 3 can be upgraded only after they are bought. For example, bus 2 at
			// level 1 with 800 cash moves to level 2 and leaves 50 cash.
			if(PlayerPrefs.GetString("Bus2") == "Yes")
			{
				if(PlayerPrefs.GetInt("Upgrade2") == 0)
				{
					if(PlayerPrefs.GetFloat("GameCash") >= 500)
					{
						PlayerPrefs.SetInt("Upgrade2",1);
						PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-500);
						UpgradeButtom.GetComponent<Button>().interactable = false;
					}
				}
				else if(PlayerPrefs.GetInt("Upgrade2") == 1)
				{
					if(PlayerPrefs.GetFloat("GameCash") >= 750)
					{
						PlayerPrefs.SetInt("Upgrade2",2);
						PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-750);
						UpgradeButtom.GetComponent<Button>().interactable = false;
					}
				}
				else if(PlayerPrefs.GetInt("Upgrade2") == 2)
				{
					if(PlayerPrefs.GetFloat("GameCash") >= 1000)
					{
						PlayerPrefs.SetInt("Upgrade2",3);
						PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-1000);

					}
				}
			}
		}
		else if(busObj[2].activeSelf)
		{
			if(PlayerPrefs.GetString("Bus3") == "Yes")
			{
				if(PlayerPrefs.GetInt("Upgrade3") == 0)
				{
					if(PlayerPrefs.GetFloat("GameCash") >= 750)
					{
						PlayerPrefs.SetInt("Upgrade3",1);
						PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-750);
						UpgradeButtom.GetComponent<Button>().interactable = false;
					}
				}
				else if(PlayerPrefs.GetInt("Upgrade3") == 1)
				{
					if(PlayerPrefs.GetFloat("GameCash") >= 1000)
					{
						PlayerPrefs.SetInt("Upgrade3",2);
						PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-1000);
						UpgradeButtom.GetComponent<Button>().interactable = false;
					}
				}
				else if(PlayerPrefs.GetInt("Upgrade3") == 2)
				{
					if(PlayerPrefs.GetFloat("GameCash") >= 1250)
					{
						PlayerPrefs.SetInt("Upgrade3",3);
						PlayerPrefs.SetFloat("GameCash", PlayerPrefs.GetFloat("GameCash")-1250);

					}
				}
			}
		}
	}
	/// <summary>
	/// Redraws the showroom panel for bus 0 on each frame while bus 0 is shown. Bus 0 always counts
	/// as owned, so upgrade is enabled, the status reads owned, and buy is hidden.
	/// </summary>
	public void Vehicle1Upgrade()
	{
		UpgradeButtom.GetComponent<Button>().interactable = true;

		if(PlayerPrefs.GetInt("Lang") == 1)
		{
			BusPurchaseStatus.text ="OWNED";
		}
		else if(PlayerPrefs.GetInt("Lang") == 2)
		{
			BusPurchaseStatus.text ="Propriété";
		}
		else if(PlayerPrefs.GetInt("Lang") == 3)
		{
			BusPurchaseStatus.text ="Besessen";
		}
		else if(PlayerPrefs.GetInt("Lang") == 4)
		{
			BusPurchaseStatus.text ="Di proprietà";
		}
		else if(PlayerPrefs.GetInt("Lang") == 5)
		{
			BusPurchaseStatus.text ="находящийся в собственности";
		}
		else if(PlayerPrefs.GetInt("Lang") == 6)
		{
			BusPurchaseStatus.text ="Propiedad";
		}
		else if(PlayerPrefs.GetInt("Lang") == 7)
		{
			BusPurchaseStatus.text ="Sahip olunan";
		}
		else if(PlayerPrefs.GetInt("Lang") == 8)
		{
			BusPurchaseStatus.text ="Dimiliki";
		}
		else if(PlayerPrefs.GetInt("Lang") == 9)
		{
			BusPurchaseStatus.text ="possuído";
		}
		else if(PlayerPrefs.GetInt("Lang") == 10)
		{
			BusPurchaseStatus.text ="vlastněné";
		}

		buyButton.SetActive(false);
		SelectButton.SetActive(true);

		// The upgrade level chooses the next cost and the four stat bars. For example, level 1
		// shows 500 with fills of 0.5, 0.5, 0.7 and 0.65. Level 3 shows the full label with the
		// highest fills.
		if(PlayerPrefs.GetInt("Upgrade1") == 0)
		{
			UpgradeCost.text = 250 +"";
			AccelarationBar.fillAmount = 0.45f;
			DurablityBar.fillAmount = 0.4f;
			SpeedBar.fillAmount = 0.65f;
			HandlingBar.fillAmount = 0.6f;

		}
		else if(PlayerPrefs.GetInt("Upgrade1") == 1)
		{
			UpgradeCost.text = 500 +"";
			AccelarationBar.fillAmount = 0.5f;
			DurablityBar.fillAmount = 0.5f;
			SpeedBar.fillAmount = 0.7f;
			HandlingBar.fillAmount = 0.65f;


		}
		else if(PlayerPrefs.GetInt("Upgrade1") == 2)
		{
			UpgradeCost.text = 750+"";
			AccelarationBar.fillAmount = 0.55f;
			DurablityBar.fillAmount = 0.6f;
			SpeedBar.fillAmount = 0.75f;
			HandlingBar.fillAmount = 0.7f;


		}
		else if(PlayerPrefs.GetInt("Upgrade1") == 3)
		{
			// Only Lang 7 and 8 get their own word for the full label. Every other language shows
			// "FULL", and a Lang outside 1 to 10 keeps the previous text.
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				UpgradeCost.text ="tam";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				UpgradeCost.text ="penuh";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				UpgradeCost.text ="FULL";
			}
			AccelarationBar.fillAmount = 0.65f;
			DurablityBar.fillAmount = 0.7f;
			SpeedBar.fillAmount = 0.8f;
			HandlingBar.fillAmount = 0.75f;



		}
	}
	/// <summary>
	/// Redraws the panel for bus 2 on each frame while it is shown. Ownership, stored as Bus2
	/// "Yes", decides whether upgrade is enabled and whether select or buy is shown.
	/// </summary>
	public void Vehicle2Upgrade()
	{
		if(PlayerPrefs.GetString("Bus2") == "Yes")
		{
			UpgradeButtom.GetComponent<Button>().interactable = true;

		}
		else
		{
			UpgradeButtom.GetComponent<Button>().interactable = false;
		}

		if(PlayerPrefs.GetString("Bus2") == "Yes")
		{
			UpgradeButtom.GetComponent<Button>().interactable = true;

			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				BusPurchaseStatus.text ="OWNED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				BusPurchaseStatus.text ="Propriété";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				BusPurchaseStatus.text ="Besessen";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				BusPurchaseStatus.text ="Di proprietà";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				BusPurchaseStatus.text ="находящийся в собственности";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				BusPurchaseStatus.text ="Propiedad";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				BusPurchaseStatus.text ="Sahip olunan";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				BusPurchaseStatus.text ="Dimiliki";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				BusPurchaseStatus.text ="possuído";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				BusPurchaseStatus.text ="vlastněné";
			}

			buyButton.SetActive(false);
			SelectButton.SetActive(true);


		}
		else
		{
			// The unlock price shown here matches the thresholds checked in ShowRoomBuyButton.
			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				BusPurchaseStatus.text ="2000 COINS & 20000 XP TO UNLOCK";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				BusPurchaseStatus.text ="2000 pièces de monnaie & 20000 XP déverouiller";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				BusPurchaseStatus.text ="2000 Münzen & 20000 XP Aufschließen";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				BusPurchaseStatus.text ="2000 monete & 20000 XP sbloccare";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				BusPurchaseStatus.text ="2000 монеты & 20000 XP отпереть";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				BusPurchaseStatus.text ="2000 monedas & 20000 XP para desbloquear";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				BusPurchaseStatus.text ="2000 madeni para & 20000 XP kilidini açmak";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				BusPurchaseStatus.text ="2000 Koin & 20000 XP untuk membuka";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				BusPurchaseStatus.text ="2000 moedas & 20000 XP desbloquear";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				BusPurchaseStatus.text ="2000 mince & 20000 XP odemknout";
			}
			
				
			buyButton.SetActive(true);
			SelectButton.SetActive(false);
		}
		// The stats and cost follow Upgrade2 whether or not the bus is owned, so a locked bus
		// previews its level-0 values.
		if(PlayerPrefs.GetInt("Upgrade2") == 0)
		{
			UpgradeCost.text = 500 +"";
			AccelarationBar.fillAmount = 0.5f;
			DurablityBar.fillAmount = 0.5f;
			SpeedBar.fillAmount = 0.7f;
			HandlingBar.fillAmount = 0.65f;
		}
		else if(PlayerPrefs.GetInt("Upgrade2") == 1)
		{
			UpgradeCost.text = 750 +"";
			AccelarationBar.fillAmount = 0.55f;
			DurablityBar.fillAmount = 0.6f;
			SpeedBar.fillAmount = 0.75f;
			HandlingBar.fillAmount = 0.7f;


		}
		else if(PlayerPrefs.GetInt("Upgrade2") == 2)
		{
			UpgradeCost.text = 1000+"";
			AccelarationBar.fillAmount = 0.6f;
			DurablityBar.fillAmount = 0.7f;
			SpeedBar.fillAmount = 0.8f;
			HandlingBar.fillAmount = 0.75f;


		}
		else if(PlayerPrefs.GetInt("Upgrade2") == 3)
		{
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				UpgradeCost.text ="tam";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				UpgradeCost.text ="penuh";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				UpgradeCost.text ="FULL";
			}
			AccelarationBar.fillAmount = 0.7f;
			DurablityBar.fillAmount = 0.8f;
			SpeedBar.fillAmount = 0.85f;
			HandlingBar.fillAmount = 0.8f;



		}
	}
	/// <summary>
	/// Same flow as Vehicle2Upgrade, for bus 3, using the Bus3 and Upgrade3 keys and the higher
	/// prices.
	/// </summary>
	public void Vehicle3Upgrade()
	{
		if(PlayerPrefs.GetString("Bus3") == "Yes")
		{
			UpgradeButtom.GetComponent<Button>().interactable = true;
		}
		else
		{
			UpgradeButtom.GetComponent<Button>().interactable = false;
		}

		if(PlayerPrefs.GetString("Bus3") == "Yes")
		{
			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				BusPurchaseStatus.text ="OWNED";	
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				BusPurchaseStatus.text ="Propriété";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				BusPurchaseStatus.text ="Besessen";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				BusPurchaseStatus.text ="Di proprietà";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				BusPurchaseStatus.text ="находящийся в собственности";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				BusPurchaseStatus.text ="Propiedad";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				BusPurchaseStatus.text ="Sahip olunan";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				BusPurchaseStatus.text ="Dimiliki";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				BusPurchaseStatus.text ="possuído";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				BusPurchaseStatus.text ="vlastněné";
			}


			buyButton.SetActive(false);
			SelectButton.SetActive(true);


		}
		else
		{
			if(PlayerPrefs.GetInt("Lang") == 1)
			{
				BusPurchaseStatus.text ="3000 COINS & 40000 XP TO UNLOCK";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)
			{
				BusPurchaseStatus.text ="3000 pièces de monnaie & 40000 XP déverouiller";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)
			{
				BusPurchaseStatus.text ="3000 Münzen & 40000 XP Aufschließen";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)
			{
				BusPurchaseStatus.text ="3000 monete & 40000 XP sbloccare";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)
			{
				BusPurchaseStatus.text ="3000 монеты & 40000 XP отпереть";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)
			{
				BusPurchaseStatus.text ="3000 monedas & 40000 XP para desbloquear";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)
			{
				BusPurchaseStatus.text ="3000 madeni para & 40000 XP kilidini açmak";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)
			{
				BusPurchaseStatus.text ="3000 Koin & 40000 XP untuk membuka";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)
			{
				BusPurchaseStatus.text ="3000 moedas & 40000 XP desbloquear";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)
			{
				BusPurchaseStatus.text ="3000 mince & 40000 XP odemknout";
			}
			

			buyButton.SetActive(true);
			SelectButton.SetActive(false);
		}
		// For example, at Upgrade3 level 2 the panel shows a cost of 1250 and fills of 0.8, 0.8,
		// 0.85 and 0.8.
		if(PlayerPrefs.GetInt("Upgrade3") == 0)
		{
			UpgradeCost.text = 750 +"";
			AccelarationBar.fillAmount = 0.6f;
			DurablityBar.fillAmount = 0.6f;
			SpeedBar.fillAmount = 0.75f;
			HandlingBar.fillAmount = 0.7f;
		}
		else if(PlayerPrefs.GetInt("Upgrade3") == 1)
		{
			UpgradeCost.text = 1000 +"";
			AccelarationBar.fillAmount = 0.7f;
			DurablityBar.fillAmount = 0.7f;
			SpeedBar.fillAmount = 0.8f;
			HandlingBar.fillAmount = 0.75f;


		}
		else if(PlayerPrefs.GetInt("Upgrade3") == 2)
		{
			UpgradeCost.text = 1250+"";
			AccelarationBar.fillAmount = 0.8f;
			DurablityBar.fillAmount = 0.8f;
			SpeedBar.fillAmount = 0.85f;
			HandlingBar.fillAmount = 0.8f;


		}
		else if(PlayerPrefs.GetInt("Upgrade3") == 3)
		{
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				UpgradeCost.text ="tam";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				UpgradeCost.text ="penuh";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				UpgradeCost.text ="FULL";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				UpgradeCost.text ="FULL";
			}
			AccelarationBar.fillAmount = 0.9f;
			DurablityBar.fillAmount = 0.9f;
			SpeedBar.fillAmount = 0.9f;
			HandlingBar.fillAmount = 0.85f;



		}
	}
	/// <summary>
	/// Steps the carousel back one bus. Moving from bus 1 to bus 0 hides the left arrow, and moving
	/// from bus 2 to bus 1 brings back the right arrow. On bus 0 nothing happens.
	/// </summary>
	public void ShowRoomLeftButton()
	{
		if(busObj[1].activeSelf)
		{
			GleftButton.SetActive(false);
			busObj[0].SetActive(true);
			busObj[1].SetActive(false);
			busObj[2].SetActive(false);
		}
		else if(busObj[2].activeSelf)
		{
			GRightButton.SetActive(true);
			busObj[0].SetActive(false);
			busObj[1].SetActive(true);
			busObj[2].SetActive(false);
		}
	}
	/// <summary>
	/// Steps the carousel forward one bus, the mirror of ShowRoomLeftButton. On bus 2 nothing
	/// happens.
	/// </summary>
	public void ShowRoomRightButton()
	{
		if(busObj[0].activeSelf)
		{
			GleftButton.SetActive(true);
			busObj[0].SetActive(false);
			busObj[1].SetActive(true);
			busObj[2].SetActive(false);
		}
		else if(busObj[1].activeSelf)
		{
			GRightButton.SetActive(false);
			busObj[0].SetActive(false);
			busObj[1].SetActive(false);
			busObj[2].SetActive(true);
		}
	}
	public void PlayButton()
	{
		// Loads without setting GameMode, so the scene runs in whatever mode was set last, for
		// example by carriorMode or FreeMode.
		StartCoroutine(LoadScene());


	}
	/// <summary>
	/// Runs every frame. It hides the no-ads button, retries ad setup, reapplies the language,
	/// redraws the shown bus's panel and select label, highlights the season, saves the graphics
	/// level, watches the reset and quit keys, shows XP and cash, and syncs Audio.
	/// </summary>
	void Update()
	{
		if(PlayerPrefs.GetString ("NoAds") == "True")
		{
			// Once NoAds is "True" the button stays hidden. Nothing in this class shows it again.
			NoAds.SetActive (false);
		}
		if (!GoogleMobileAd.IsInited) 
		{
			GoogleMobileAd.Init();
			UM_GameServiceManager.Instance.Connect ();
			GoogleMobileAd.LoadInterstitialAd();
		}

		// Reapplies the whole label set on every frame. A Lang outside 1 to 10 leaves the labels
		// untouched.
		if(PlayerPrefs.GetInt("Lang") == 1)  
		{
			Language1();
		}
		else if(PlayerPrefs.GetInt("Lang") == 2)  
		{
			Language2();
		}
		else if(PlayerPrefs.GetInt("Lang") == 3)  
		{
			Language3();
		}
		else if(PlayerPrefs.GetInt("Lang") == 4)  
		{
			Language4();
		}
		else if(PlayerPrefs.GetInt("Lang") == 5)  
		{
			Language5();
		}
		else if(PlayerPrefs.GetInt("Lang") == 6)  
		{
			Language6();
		}
		else if(PlayerPrefs.GetInt("Lang") == 7)  
		{
			Language7();
		}
		else if(PlayerPrefs.GetInt("Lang") == 8)  
		{
			Language8();
		}
		else if(PlayerPrefs.GetInt("Lang") == 9)  
		{
			Language9();
		}
		else if(PlayerPrefs.GetInt("Lang") == 10)  
		{
			Language10();
		}
		// The panel always follows the bus on screen, which is why changes to the upgrade button
		// made elsewhere last only until this call.
		if (busObj[0].activeSelf) 
		{
			Vehicle1Upgrade ();
		}
		else if(busObj[1].activeSelf) 
		{
			Vehicle2Upgrade ();
		}
		else if(busObj[2].activeSelf) 
		{
			Vehicle3Upgrade ();
		}

		// The label shows "selected" when the shown bus is GlobalValues.activebus, and "select"
		// otherwise. For example, with activebus 1 and bus 2 on screen it shows "select". Any
		// other activebus value leaves the label as it was.
		if(GlobalValues.activebus == 0)
		{
		if(busObj[0].activeSelf)
		{
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				SelectButtonText.text ="SELECTED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				SelectButtonText.text ="choisi";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				SelectButtonText.text ="ausgewählt";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				SelectButtonText.text ="selezionato";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				SelectButtonText.text ="выбранный";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				SelectButtonText.text ="seleccionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				SelectButtonText.text ="seçilmiş";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				SelectButtonText.text ="terpilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				SelectButtonText.text ="selecionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				SelectButtonText.text ="vybraný";
			}

		}
		if(busObj[1].activeSelf || busObj[2] .activeSelf)
		{
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				SelectButtonText.text ="SELECT";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				SelectButtonText.text ="sélectionner";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				SelectButtonText.text ="wählen";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				SelectButtonText.text ="selezionare";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				SelectButtonText.text ="Выбрать";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				SelectButtonText.text ="SELECCIONAR";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				SelectButtonText.text ="seçmek";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				SelectButtonText.text ="memilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				SelectButtonText.text ="Selecione";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				SelectButtonText.text ="VYBRAT";
			}

		}
		}
		else if(GlobalValues.activebus == 1)
		{
		if(busObj[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				SelectButtonText.text ="SELECTED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				SelectButtonText.text ="choisi";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				SelectButtonText.text ="ausgewählt";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				SelectButtonText.text ="selezionato";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				SelectButtonText.text ="выбранный";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				SelectButtonText.text ="seleccionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				SelectButtonText.text ="seçilmiş";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				SelectButtonText.text ="terpilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				SelectButtonText.text ="selecionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				SelectButtonText.text ="vybraný";
			}
		}
			if(busObj[0].activeSelf || busObj[2].activeSelf)
			{
				if(PlayerPrefs.GetInt("Lang") == 1)  
				{
					SelectButtonText.text ="SELECT";
				}
				else if(PlayerPrefs.GetInt("Lang") == 2)  
				{
					SelectButtonText.text ="sélectionner";
				}
				else if(PlayerPrefs.GetInt("Lang") == 3)  
				{
					SelectButtonText.text ="wählen";
				}
				else if(PlayerPrefs.GetInt("Lang") == 4)  
				{
					SelectButtonText.text ="selezionare";
				}
				else if(PlayerPrefs.GetInt("Lang") == 5)  
				{
					SelectButtonText.text ="Выбрать";
				}
				else if(PlayerPrefs.GetInt("Lang") == 6)  
				{
					SelectButtonText.text ="SELECCIONAR";
				}
				else if(PlayerPrefs.GetInt("Lang") == 7)  
				{
					SelectButtonText.text ="seçmek";
				}
				else if(PlayerPrefs.GetInt("Lang") == 8)  
				{
					SelectButtonText.text ="memilih";
				}
				else if(PlayerPrefs.GetInt("Lang") == 9)  
				{
					SelectButtonText.text ="Selecione";
				}
				else if(PlayerPrefs.GetInt("Lang") == 10)  
				{
					SelectButtonText.text ="VYBRAT";
				}

			}
		}
		else if(GlobalValues.activebus == 2)
		{
		if(busObj[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("Lang") == 1)  
			{
				SelectButtonText.text ="SELECTED";
			}
			else if(PlayerPrefs.GetInt("Lang") == 2)  
			{
				SelectButtonText.text ="choisi";
			}
			else if(PlayerPrefs.GetInt("Lang") == 3)  
			{
				SelectButtonText.text ="ausgewählt";
			}
			else if(PlayerPrefs.GetInt("Lang") == 4)  
			{
				SelectButtonText.text ="selezionato";
			}
			else if(PlayerPrefs.GetInt("Lang") == 5)  
			{
				SelectButtonText.text ="выбранный";
			}
			else if(PlayerPrefs.GetInt("Lang") == 6)  
			{
				SelectButtonText.text ="seleccionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 7)  
			{
				SelectButtonText.text ="seçilmiş";
			}
			else if(PlayerPrefs.GetInt("Lang") == 8)  
			{
				SelectButtonText.text ="terpilih";
			}
			else if(PlayerPrefs.GetInt("Lang") == 9)  
			{
				SelectButtonText.text ="selecionado";
			}
			else if(PlayerPrefs.GetInt("Lang") == 10)  
			{
				SelectButtonText.text ="vybraný";
			}
		}
			if(busObj[1].activeSelf  || busObj[0].activeSelf)
			{
				if(PlayerPrefs.GetInt("Lang") == 1)  
				{
					SelectButtonText.text ="SELECT";
				}
				else if(PlayerPrefs.GetInt("Lang") == 2)  
				{
					SelectButtonText.text ="sélectionner";
				}
				else if(PlayerPrefs.GetInt("Lang") == 3)  
				{
					SelectButtonText.text ="wählen";
				}
				else if(PlayerPrefs.GetInt("Lang") == 4)  
				{
					SelectButtonText.text ="selezionare";
				}
				else if(PlayerPrefs.GetInt("Lang") == 5)  
				{
					SelectButtonText.text ="Выбрать";
				}
				else if(PlayerPrefs.GetInt("Lang") == 6)  
				{
					SelectButtonText.text ="SELECCIONAR";
				}
				else if(PlayerPrefs.GetInt("Lang") == 7)  
				{
					SelectButtonText.text ="seçmek";
				}
				else if(PlayerPrefs.GetInt("Lang") == 8)  
				{
					SelectButtonText.text ="memilih";
				}
				else if(PlayerPrefs.GetInt("Lang") == 9)  
				{
					SelectButtonText.text ="Selecione";
				}
				else if(PlayerPrefs.GetInt("Lang") == 10)  
				{
					SelectButtonText.text ="VYBRAT";
				}


			}
		}
		// Tints the chosen season button with its pressed color and turns the other three white.
		// An unknown SeasonMode leaves all four tints unchanged.
		if(GlobalValues.SeasonMode == "Sunny")
		{
			Season[0].GetComponent<Image>().color = Season[0].colors.pressedColor;
			Season[1].GetComponent<Image>().color = Color.white ;
			Season[2].GetComponent<Image>().color = Color.white ;
			Season[3].GetComponent<Image>().color = Color.white ;
		}
		else if(GlobalValues.SeasonMode == "Night")
		{
			Season[1].GetComponent<Image>().color = Season[1].colors.pressedColor;
			Season[0].GetComponent<Image>().color = Color.white ;
			Season[2].GetComponent<Image>().color = Color.white ;
			Season[3].GetComponent<Image>().color = Color.white ;
		}
		else if(GlobalValues.SeasonMode == "DRain")
		{
			Season[2].GetComponent<Image>().color = Season[2].colors.pressedColor;
			Season[0].GetComponent<Image>().color = Color.white ;
			Season[1].GetComponent<Image>().color = Color.white ;
			Season[3].GetComponent<Image>().color = Color.white ;
		}
		else if(GlobalValues.SeasonMode == "NRain")
		{
			Season[3].GetComponent<Image>().color = Season[3].colors.pressedColor;
			Season[0].GetComponent<Image>().color = Color.white ;
			Season[2].GetComponent<Image>().color = Color.white ;
			Season[1].GetComponent<Image>().color = Color.white ;
		}

		// Maps the slider back to a level. 0 gives Low, 1 gives High, and anything strictly
		// between gives Medium, so 0.5, or 0.3 on a non-stepped slider, saves Medium.
		if(GraphicSetting.value == 0)
		{
			GlobalValues.QualityControl = "Low";
			PlayerPrefs.SetString("GameQuality", "Low");

		}
		else if(GraphicSetting.value > 0 && GraphicSetting.value < 1)
		{
			GlobalValues.QualityControl = "Medium";
			PlayerPrefs.SetString("GameQuality", "Medium");
		}
		else if(GraphicSetting.value == 1)
		{
			GlobalValues.QualityControl = "High";
			PlayerPrefs.SetString("GameQuality", "High");
		}

		// Holding R and E together deletes every PlayerPrefs key, and it repeats on each frame the
		// keys stay held. The next Load then finds no "Save" key and runs the first-launch setup
		// again.
		if(Input.GetKey(KeyCode.R) && Input.GetKey(KeyCode.E))
		{
			
			PlayerPrefs.DeleteAll ();

		}
		// Escape quits only while gameBanner is active, which means the home or career view rather
		// than the showroom.
		if(Input.GetKey(KeyCode.Escape) && gameBanner.activeSelf)
		{
			Application.Quit ();
		}

		// The float values are shown as their default string form, so 2600 appears as "2600".
		PlayerXp.text = PlayerPrefs.GetFloat("PlayerXp") +"";
		PlayerCash.text = PlayerPrefs.GetFloat("GameCash")+"";

		// Keeps Audio in step with the mute image on every frame, so the image is the real source
		// of the setting while this menu is open.
		if(muteImage.activeSelf)
		{
			PlayerPrefs.SetString("Audio", "Off");
		}
		else if(!muteImage.activeSelf)
		{
			PlayerPrefs.SetString("Audio", "On");

		}

	}



}
