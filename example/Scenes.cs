// The engine's part of each scene: Unity would load the game's scenes from their files, which are not
// in the project. Each builder makes just the objects that the scripts find by name, look up, or are
// handed in their fields, with blank placeholder sprites sized and placed so that they can be tapped,
// scroll and meet as the scripts expect. The screen shows x from -8.9 to 8.9 and y from -5 to 5; a
// smaller z is nearer the camera.
using UnityEngine;

/// <summary>
/// Builds each scene's objects when the engine loads that scene: Register maps scene names to the
/// builder methods below, and Engine.Load calls the matching builder after the previous scene's
/// objects are gone. Every object comes from Make, which gives it a blank sprite whose size also
/// sets its collider's box; Button adds that collider, its AudioSources and its script, and Text
/// adds a TextMesh. Engine sets its building flag during a build, so no script gets Awake or
/// OnEnable until the whole builder returns. That is why fields assigned after AddComponent, such
/// as hoverScene or the store overlay that Store returns, are already in place when the scripts
/// wake.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// In mapScene each name's index sets its button's grid place and lock; in gameScene each name
	/// becomes a lane object under background.
	/// </summary>
	static readonly string[] lanes = {"drugstoreButton", "minimartButton", "candyButton", "electronicsButton", "fashionButton", "toyButton", "makeupButton"};
	/// <summary>
	/// Each name is built twice in gameScene: once as a playable character and once as a jail
	/// figure.
	/// </summary>
	static readonly string[] girls = {"stealGirl0", "stealGirl1"};

	/// <summary>
	/// Program.Start calls this before the first frame loads a scene; registering again only
	/// replaces the same four entries.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["menuScene"] = menuScene;
		Engine.scenes["mapScene"] = mapScene;
		Engine.scenes["gameScene"] = gameScene;
		Engine.scenes["pawnShopScene"] = pawnShopScene;
	}

	static void menuScene()
	{
		MainCamera(true);
		// z 10 puts the backdrop behind everything, and at 24 wide it covers the 17.8-wide view.
		Make("menuBG", null, 0, 0, 24, 10, 10).AddComponent<menuBGClass>();
		Make("logo", null, 0, 3, 6, 2).AddComponent<logoMenuClass>();
		Button<playButtonClass>("playButton", null, 0, 0);
		Button<soundButtonClass>("soundButton", null, -7.5f, -4);
		Button<moregamesButtonClass>("moregamesButton", null, -5.5f, -4);
		Button<demoButtonClass>("demoButton", null, 7.5f, -4);
		Button<shopButtonClass>("shopButton", null, 5.5f, -4).hoverScene = Store(null);
		CoinCounter();

		// The group starts active at z -5, so its screen-sized blocker is nearer the camera than
		// every menu button. The okButton sits at local z -1, which is world z -6, so it still
		// wins the press at (0, -3).
		GameObject disclaimer = Make("disclaimerGroup", null, 0, 0, 0, 0, -5);
		GameObject blocker = Make("blocker", disclaimer, 0, 0, 18, 10);
		blocker.AddComponent<BoxCollider2D>();
		blocker.AddComponent<blockTouchClass>();
		Button<hoverBackButtonClass>("okButton", disclaimer, 0, -3, 1, -1).hoverScene = disclaimer;
	}

	static void mapScene()
	{
		MainCamera(true);
		Make("mapBG", null, 0, 0, 18, 10, 10);
		GameObject store = Store(null);
		GameObject pawnText = Text("pawnText", null, 0, -2, "Sell your loot at the pawn shop!");
		pawnText.SetActive(false);
		for(int i = 0; i < lanes.Length; i++)
		{
			// Four buttons fill each row. For example, i = 5 gives x = -6 + 1 * 4 = -2 and y = 2.5
			// - 1 * 3 = -0.5. Lanes from index 3 (electronicsButton) onwards are built locked.
			MapButton(lanes[i], -6 + i % 4 * 4, 2.5f - i / 4 * 3, "gameScene", i >= 3, store, pawnText);
		}
		MapButton("pawnShopButton", 6, -0.5f, "pawnShopScene", false, store, pawnText);

		// At z -2, the overlay's buttons are in front of the map buttons at z 0.
		GameObject modes = Make("modeOverlay", null, 0, 0, 12, 7, -2);
		modes.SetActive(false);
		modes.AddComponent<modeSelectClass>();
		foreach(string mode in new[] {"customerButton", "cashierButton"})
		{
			modeButtonClass button = Button<modeButtonClass>(mode, modes, mode == "customerButton" ? -2.5f : 2.5f, 0);
			button.shopHover = store;
			// The lock icon at z -0.2 sits in front of its background at -0.1. Neither has a
			// collider, so a press on them reaches the button.
			Make("lock", button.gameObject, 0, 0, 0.5f, 0.5f, -0.2f);
			Make("lockBackground", button.gameObject, 0, 0, 0.7f, 0.7f, -0.1f);
		}
		Button<hoverBackButtonClass>("modeBackButton", modes, 5, 3).hoverScene = modes;

		warehouseMapButtonClass gasPump = Button<warehouseMapButtonClass>("gasPumpButton", null, -4, -3.5f);
		gasPump.sceneName = "gasPumpScene";
		gasPump.hoverScene = modes;
		Button<warehouseMapButtonClass>("toysPrizesButton", null, -1, -3.5f).hoverScene = modes;

		Button<shopButtonClass>("shopButton", null, 5.5f, -4).hoverScene = store;
		Button<backButtonClass>("backButton", null, -7.5f, -4).backScene = "menuScene";
		CoinCounter();
	}

	static void gameScene()
	{
		MainCamera(true);
		GameObject stealGirls = Make("stealGirls", null, 0, -2, 0, 0, -0.5f);
		foreach(string girl in girls)
		{
			GameObject character = Make(girl, stealGirls, 0, 0, 1.5f, 3);
			character.AddComponent<Animator>();
			character.SetActive(false);
		}

		// The prison: child 1 holds as its child 0 a figure per character.
		GameObject prison = Make("prisonGroup", null, 0, 0, 18, 10, -3);
		prison.SetActive(false);
		// prisonText must stay the first child, so that the cell stays child 1.
		Text("prisonText", prison, 0, 4, "Jail");
		GameObject figures = Make("figures", Make("cell", prison, 0, 1, 4, 4), 0, 0, 0, 0);
		foreach(string girl in girls)
		{
			Make(girl, figures, 0, 0, 1.5f, 3).SetActive(false);
		}
		// This store overlay is a child of the prison, so it can only show while the prison does.
		useCoinsForPrisonClass pay = Button<useCoinsForPrisonClass>("payButton", prison, -3, -3, 2);
		pay.storeGroup = Store(prison);
		pay.nocoinsText = Text("nocoinsText", prison, -3, -4.2f, "Not enough coins");
		pay.nocoinsText.SetActive(false);
		Button<watchVideoOutOfPrisonClass>("watchVideoJail", prison, 3, -3);

		// Each lane starts at its leftmost stop, its left edge on the screen's left edge.
		GameObject background = Make("background", null, 0, 0, 0, 0, 5);
		foreach(string name in lanes)
		{
			// With the 1280×720 screen, x = 20 - 5 * 1280 / 720 ≈ 11.11. Half the 40-wide lane
			// back from there is -8.89, the view's left edge.
			GameObject lane = Make(name, background, 20 - 5f * Screen.width / Screen.height, 0, 40, 10);
			for(int i = 0; i < 13; i++)
			{
				// Items run from x -18 to 18, three apart. Here i % 5 picks one of the lane's five
				// item sprites.
				Button<stealableItemClass>("item" + i, lane, -18 + i * 3, 1, 1, -0.5f).item = i % 5;
			}
			// At local x 19 the guard stands near the lane's right end.
			GameObject guard = Make("security", lane, 19, -1.5f, 2, 4, -0.2f);
			guard.AddComponent<Animator>();
			for(int i = 0; i < 6; i++)
			{
				guard.AddComponent<AudioSource>();
			}
			guard.AddComponent<securityClass>().prisonGroup = prison;
		}
		background.AddComponent<loadCorrectLaneClass>();

		moveBackgroundClass arrowLeft = Button<moveBackgroundClass>("arrowLeft", null, -7.5f, -1);
		moveBackgroundClass arrowRight = Button<moveBackgroundClass>("arrowRight", null, 7.5f, -1);
		// The two arrows get opposite speeds and each holds the other.
		arrowLeft.speedX = 0.1f;
		arrowRight.speedX = -0.1f;
		arrowLeft.bg = arrowRight.bg = background;
		arrowLeft.oppositeButton = arrowRight.gameObject;
		arrowRight.oppositeButton = arrowLeft.gameObject;

		hideButtonClass hide = Button<hideButtonClass>("hideButton", null, 7.5f, -3.8f);
		hide.arrowLeft = arrowLeft.gameObject;
		hide.arrowRight = arrowRight.gameObject;
		hide.hideOn = new Sprite("hideOn", 1.5f, 1);
		hide.hideOff = new Sprite("hideOff", 1.5f, 1);

		// The text starts empty, and its shadow child is offset down and to the right by 0.05.
		GameObject stealText = Text("stealText", null, 0, 4, string.Empty);
		Text("shadow", stealText, 0.05f, -0.05f, string.Empty);
		stealText.AddComponent<stealTextClass>();
		TextGroup("finalGroup", "You got away with it!");
		TextGroup("jailTextGroup", "Caught!");
		Button<backButtonClass>("backButton", null, -7.5f, 4).backScene = "mapScene";
	}

	static void pawnShopScene()
	{
		// No store overlay is built here, so this camera gets no iAPSystem.
		MainCamera(false);
		GameObject pawnGuy = Make("pawnGuy", null, 4, 0, 2, 4);
		Animator pawnGuyAnimator = pawnGuy.AddComponent<Animator>();
		// It starts disabled, and the yes button holds it.
		pawnGuyAnimator.enabled = false;
		GameObject thankYouBox = Text("thankYouBox", null, 0, 2, "Thank you!");
		thankYouBox.SetActive(false);

		// The offer box: its panel, the yes button, the no button and the offer text.
		GameObject offerBox = Make("offerBox", null, 0, 0, 10, 6, -1);
		offerBox.SetActive(false);
		Make("offerPanel", offerBox, 0, 0, 10, 6);
		yesButtonInPawnShopClass yes = Button<yesButtonInPawnShopClass>("yesButton", offerBox, -2, -2, 2);
		yes.thankYouBox = thankYouBox;
		yes.pawnGuy = pawnGuyAnimator;
		Button<backButtonClass>("noButton", offerBox, 2, -2).backScene = "mapScene";
		// The offer text is built inside offerText's call, so the shadow becomes its only child.
		Text("shadow", Text("offerText", offerBox, 0, 1, string.Empty), 0.05f, -0.05f, string.Empty);

		GameObject shop = Make("pawnShop", null, 0, 0, 0, 0);
		for(int i = 0; i < 4; i++)
		{
			// Four hidden views at z 9 sit behind everything else in the scene.
			Make("shopView" + i, shop, 0, 0, 18, 10, 9).SetActive(false);
		}
		pawnShopClass pawnShop = shop.AddComponent<pawnShopClass>();
		pawnShop.offerBox = offerBox;
		pawnShop.pawnGuy = pawnGuy;
		Button<backButtonClass>("backButton", null, -7.5f, 4).backScene = "mapScene";
	}

	// The store overlay, hidden until a shop button or a short balance opens it.
	static GameObject Store(GameObject parent)
	{
		// At z -1 the overlay covers buttons at z 0; it starts hidden.
		GameObject store = Make("storeOverlay", parent, 0, 0, 16, 9, -1);
		store.SetActive(false);
		string[] packs = {"200Coins", "500Coins", "1000Coins", "5000Coins"};
		for(int i = 0; i < packs.Length; i++)
		{
			// The packs land at x -4.5, -1.5, 1.5 and 4.5.
			Button<coinsIAPButtonClass>(packs[i], store, -4.5f + i * 3, 1.5f);
		}
		Button<restoreButtonClass>("restoreButton", store, -2.5f, -2);
		Button<rewardVideoClass>("rewardVideo", store, 2.5f, -2);
		// The close button uses the shop script with the overlay itself as its hoverScene.
		Button<shopButtonClass>("closeButton", store, 7, 3.5f).hoverScene = store;
		return store;
	}

	static void MapButton(string name, float x, float y, string nextSceneName, bool mustBeLocked, GameObject store, GameObject pawnText)
	{
		mapButtonClass button = Button<mapButtonClass>(name, null, x, y, 2);
		button.nextSceneName = nextSceneName;
		button.mustBeLocked = mustBeLocked;
		// Both fields point to the same overlay.
		button.shopOver = button.storeGroup = store;
		button.pawnText = pawnText;
		button.lockIMG = Make("lock", button.gameObject, 0, 0, 0.5f, 0.5f, -0.1f);
	}

	static void MainCamera(bool store)
	{
		// x and y of 0 centre the 17.8 by 10 view. Camera.main is the first active object with a
		// Camera, and every scene builds this one first.
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<touchController>();
		if(store)
		{
			camera.AddComponent<iAPSystem>();
		}
	}

	static void CoinCounter()
	{
		Text("coinCounter", null, 7, 4.3f, "coins").AddComponent<coinCounterClass>();
	}

	// Two hidden children that a script shows.
	static void TextGroup(string name, string text)
	{
		// The group and both children are built at once; the children start hidden.
		GameObject group = Make(name, null, 0, 0, 0, 0, -2);
		Text(name + "Text", group, 0, 1, text).SetActive(false);
		Make(name + "Banner", group, 0, 1, 12, 2).SetActive(false);
	}

	// A button: a sprite with a box collider, its sounds and its script.
	static T Button<T>(string name, GameObject parent, float x, float y, int sounds = 1, float z = 0) where T : MonoBehaviour, new()
	{
		// Every button is 1.5 by 1. At (0, 0), for example, it takes presses from x -0.75 to 0.75
		// and y -0.5 to 0.5.
		GameObject button = Make(name, parent, x, y, 1.5f, 1, z);
		button.AddComponent<BoxCollider2D>();
		for(int i = 0; i < sounds; i++)
		{
			button.AddComponent<AudioSource>();
		}
		return button.AddComponent<T>();
	}

	static GameObject Text(string name, GameObject parent, float x, float y, string text)
	{
		// Zero size, and it has no collider.
		GameObject o = Make(name, parent, x, y, 0, 0);
		o.AddComponent<TextMesh>().text = text;
		return o;
	}

	// An object with a blank sprite of that size, at that place in its parent.
	static GameObject Make(string name, GameObject parent, float x, float y, float width = 1, float height = 1, float z = 0)
	{
		GameObject o = new GameObject(name);
		if(parent != null)
		{
			// The parent is set before the position, so x, y and z are taken in the parent's
			// space. Children keep the order they were made in.
			o.transform.parent = parent.transform;
		}
		o.transform.localPosition = new Vector3(x, y, z);
		o.AddComponent<SpriteRenderer>().sprite = new Sprite(name, width, height);
		return o;
	}
}
