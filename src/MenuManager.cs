/*
 * Opens and closes the game's menu screens and drives each one's behaviour. A lazily created
 * MenuManager shows a menu in four steps: it destroys any copy found by name, hides the active
 * tagged objects, instantiates the prefab, and adds and initializes the matching nested
 * controller. The Close methods re-activate the hidden objects and destroy the menu. Each
 * controller subscribes a per-frame handler on an EventsControllerListener. ScoreBoard connects to
 * PlayerIO, loads all-time, monthly or daily rankings from BigDB, and keeps them in static caches
 * that empty after 600 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Client = PlayerIOClient.Client;
using DatabaseObject = PlayerIOClient.DatabaseObject;
using PlayerIOError = PlayerIOClient.PlayerIOError;

public class MenuManager {
    private GameObject settings;
    private GameObject scoresMenu;
    private GameObject playerDefinition;
    private GameObject achievementsMenu;
    /// <summary>
    /// Holds only the objects deactivated by the latest HideObjects. A second Show call without a
    /// Close in between replaces the list, and objects already inactive then are not found again,
    /// so ShowObjects does not bring them back.
    /// </summary>
    private List<GameObject> objectsToHide;
    private static MenuManager instance;

    /// <summary>
    /// Created on first access and kept for the rest of the run; the nested menus reach their Close
    /// methods through it.
    /// </summary>
    public static MenuManager Instance {
        get {
            if (instance == null) {
                instance = new MenuManager();
            }

            return instance;
        }
    }

    /// <summary>
    /// Reset in game state
    /// </summary>
    public static void ClearScoreCache() {
        // Setting the three static caches to null makes the next read of each ranking start from
        // an empty list and query the database again.
        ScoreBoard.ResetState();
    }

    /// <summary>
    /// Show properties which are blocked because of a menu activation.
    /// </summary>
    public void ShowObjects() {
        // Needs a prior HideObjects, because objectsToHide is null until then.
        foreach (var item in objectsToHide) {
            item.SetActive(true);
        }

        // Cleared so a second ShowObjects before the next HideObjects re-activates nothing.
        objectsToHide.Clear();
    }

    /// <summary>
    /// Hide or block properties because of a menu activation.
    /// </summary>
    public void HideObjects() {
        // Only objects active right now are recorded, so ShowObjects later turns back on exactly
        // these and leaves objects that were already inactive off.
        objectsToHide = GameObject.FindGameObjectsWithTag(StringTable.Instance.GetEntry(158, false))
            .Where(n => n.activeSelf).ToList();
        foreach (var item in objectsToHide) {
            item.SetActive(false);
        }
    }

    /// <summary>
    /// Show achievements menu
    /// </summary>
    public void ShowAchievements() {
        // Any previous copy is destroyed first, so repeated calls leave a single achievements menu
        // in the scene.
        achievementsMenu = GameObject.Find(MenuStrings.AchievementsMenuName);
        if (achievementsMenu != null) {
            GameObject.Destroy(achievementsMenu);
        }

        // Runs before the new menu exists, so the tag search cannot catch the menu being opened.
        HideObjects();
        
        achievementsMenu = GameObject.Instantiate(PrefabResources.AchievementsMenuPrefab);
        // Renamed so the next GameObject.Find in ShowAchievements can locate and replace this instance.
        achievementsMenu.name = MenuStrings.AchievementsMenuName;

        AchievementsMenu menu = achievementsMenu.AddComponent<AchievementsMenu>();
        menu.Initialize();
    }

    /// <summary>
    /// Show settings menu
    /// </summary>
    public void ShowSettings() {
        // Same find, destroy and recreate steps as ShowAchievements. GameObject.Destroy takes
        // effect at the end of the frame, so the old copy briefly coexists with the new one of the
        // same name.
        settings = GameObject.Find(MenuStrings.SettingsMenuName);
        if (settings != null) {
            GameObject.Destroy(settings);
        }

        HideObjects();
        
        settings = GameObject.Instantiate(PrefabResources.SettingsMenuPrefab);
        settings.name = MenuStrings.SettingsMenuName;

        SettingsMenu menu = settings.AddComponent<SettingsMenu>();
        menu.Initialize();
    }

    /// <summary>
    /// Show score menu
    /// </summary>
    public void ShowScores() {
        scoresMenu = GameObject.Find(MenuStrings.ScoresMenuName);
        if (scoresMenu != null) {
            GameObject.Destroy(scoresMenu);
        }

        HideObjects();

        scoresMenu = GameObject.Instantiate(PrefabResources.ScoresMenuPrefab);
        scoresMenu.name = GameStrings.ScoreBoardName;

        ScoreBoard menu = scoresMenu.AddComponent<ScoreBoard>();
        // Initialize must run first: both LoadScoreboard and the update handler return early while
        // init is false.
        menu.Initialize();
        menu.LoadScoreboard();
    }

    /// <summary>
    /// Show pop up menu which defines a player name
    /// </summary>
    public void PlayerNamePopUp() {
        // The name pop-up follows the same sequence; its Enter button closes it through
        // ClosePlayerDefinition.
        playerDefinition = GameObject.Find(MenuStrings.PlayerDefinitionMenuName);
        if (playerDefinition != null) {
            GameObject.Destroy(playerDefinition);
        }

        HideObjects();
        
        playerDefinition = GameObject.Instantiate(PrefabResources.PlayerDefinitionMenuPrefab);
        playerDefinition.name = MenuStrings.PlayerDefinitionMenuName;

        PlayerDefinitionMenu menu = playerDefinition.AddComponent<PlayerDefinitionMenu>();
        menu.Initialize();
    }

    /// <summary>
    /// Show popup info (for archievements)
    /// </summary>
    /// <param name="achievement">achievement</param>
    public void PopUpInfo(Achievement achievement) {
        // Nothing is hidden and no earlier pop-up is removed, so several pop-ups can exist at
        // once; each destroys itself when its animation ends.
        GameObject popUpInfo = (GameObject)GameObject.Instantiate(Resources.Load(MenuStrings.AchievementPopUpPath));
        AchievementPopUp popup = popUpInfo.AddComponent<AchievementPopUp>();
        popup.Initialize(achievement);
    }

    /// <summary>
    /// Close player definition menu
    /// </summary>
    public void ClosePlayerDefinition() {
        // Objects are re-activated first. DestroyImmediate then removes the menu within this call
        // rather than at frame end.
        ShowObjects();
        GameObject.DestroyImmediate(playerDefinition);
        // Flushes pending PlayerPrefs changes to disk before play continues.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Close settings menu
    /// </summary>
    public void CloseSettings() {
        // Same order as ClosePlayerDefinition: restore the hidden objects, remove the menu, save
        // preferences.
        ShowObjects();
        GameObject.DestroyImmediate(settings);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Close scores menu
    /// </summary>
    public void CloseScores() {
        // Unlike the settings and name menus, no PlayerPrefs.Save follows.
        ShowObjects();
        GameObject.DestroyImmediate(scoresMenu);
    }

    /// <summary>
    /// Close achievements menu
    /// </summary>
    public void CloseAchievements() {
        ShowObjects();
        GameObject.DestroyImmediate(achievementsMenu);
    }

    /// <summary>
    /// Achievement notice that animates itself frame by frame and then destroys its GameObject.
    /// After Initialize it runs these phases in order: the icon holder jumps six times, the bar
    /// widens to 300, the text appears, and the icon moves from y 75 to 0. It then waits three
    /// seconds, hides the text, shrinks the bar and is destroyed. Because of the else-if chain,
    /// only one phase step runs per update.
    /// </summary>
    public class AchievementPopUp : EventsController {        
        private RectTransform rt;
        private Text titleText;
        private Text descriptionText;
        private Image image;
        private RectTransform innerRt;
        private bool init;
        private float fillTotal;
        private float y;
        private bool exit;
        private float exitTime;
        private int tick;
        private bool hideText;
        private int animationCount;
        private int animationTick;
        private RectTransform positionRt;
        private Vector2 position;

        /// <summary>
        /// Reuses an EventsControllerListener already on the object or adds one, then subscribes
        /// the per-frame handler; each nested controller follows the same pattern.
        /// </summary>
        protected override void InitEvents() {
            EventsControllerListener common = GetComponent<EventsControllerListener>();
            if (common == null) {
                common = gameObject.AddComponent<EventsControllerListener>();
            }

            common.OnUpdateExecuted += OnAwakeUpdateExecuted;
        }

        protected override void OnStart() {
        }

        /// <summary>
        /// Looks up its parts with GameObject.Find across the whole scene, so the pop-up's children
        /// must carry these names. The bar is the first child of the object's second child.
        /// </summary>
        public void Initialize(Achievement achivement) {
            titleText = GameObject.Find(MenuStrings.PopUpTitleName).GetComponent<Text>();
            descriptionText = GameObject.Find(MenuStrings.PopUpDescriptionName).GetComponent<Text>();
            positionRt = GameObject.Find(MenuStrings.PopUpIconHolderName).GetComponent<RectTransform>();
            image = GameObject.Find(MenuStrings.PopUpIconName).GetComponent<Image>();
            innerRt = image.GetComponent<RectTransform>();
            rt = transform.GetChild(1).GetChild(0).GetComponent<RectTransform>();

            // The icon's start height. It is written to the icon only in the move phase, whose
            // first step sets 70.
            y = 75;
            // The holder's starting position is kept so the jump phase can return to it.
            position = positionRt.anchoredPosition;

            titleText.text = achivement.Title;
            descriptionText.text = achivement.Description;
            // The text stays hidden until the bar has finished widening; the bar starts at width 0
            // and height 75.
            descriptionText.gameObject.SetActive(false);
            titleText.gameObject.SetActive(false);
            image.sprite = achivement.Icon;
            rt.sizeDelta = new Vector2(0, 75);

            init = true;
        }

        private void OnAwakeUpdateExecuted() {
            // Updates before Initialize do nothing.
            if (!init) {
                return;
            }

            if (tick < 5) {
                tick += 1;
            }

            // Jump phase: animationTick must pass 20, so the first jump lands on the 22nd update
            // and later ones every 21. Even counts lift the holder 100 units and odd counts put it
            // back, so after the sixth jump (count 5) it rests at its start.
            if (animationCount < 6) {
                if (animationTick > 20) {
                    positionRt.anchoredPosition = new Vector2(position.x, position.y + (animationCount % 2 == 0 ? 100 : 0));
                    animationTick = 0;
                    animationCount += 1;
                }

                animationTick += 1;
            } else
            // Fill
            if (fillTotal < 300 && !exit) {
                // Widen phase: 10 units per update, so 30 updates take the bar from 0 to 300. The
                // exit check keeps this branch from firing again while exiting.
                fillTotal += 10;
                rt.sizeDelta = new Vector2(fillTotal, 75);
            } else
            // Show text
            if (!hideText && !exit) {
                // hideText becomes true once the text is shown, and the exit phase reads it to
                // know the text still needs hiding.
                descriptionText.gameObject.SetActive(true);
                titleText.gameObject.SetActive(true);
                hideText = true;
            } else
            // Move up
            if (y > 0) {
                // Fifteen steps of 5 move the icon from 75 to 0.
                y -= 5;
                innerRt.anchoredPosition = new Vector2(innerRt.anchoredPosition.x, y);
            } else
            // Waiting...
            if (exitTime == 0) {
                // 0 marks the wait as not started; the pop-up then stays for three seconds of game
                // time.
                exitTime = Time.time + 3;
            } else
            // Exit
            if (Time.time > exitTime) {
                // From here, exit keeps the earlier branches skipped, and each update does one
                // exit step: first hide the text, then shrink.
                exit = true;
                if (hideText) {
                    descriptionText.gameObject.SetActive(false);
                    titleText.gameObject.SetActive(false);
                    hideText = false;
                } else

                // Shrink rectangle
                if (fillTotal > 75) {
                    // Shrinks by 10 per update from 300. The last width drawn is 80, and once
                    // fillTotal has dropped to 70 the next update destroys the pop-up.
                    rt.sizeDelta = new Vector2(fillTotal, 75);
                    fillTotal -= 10;
                } else {
                    Destroy(gameObject);
                }
            }

            tick = 0;
        }
    }

    /// <summary>
    /// Lists every registered achievement with its icon, title and description; locked ones get a
    /// dimmed icon and progress. The header shows unlocked over total.
    /// </summary>
    public class AchievementsMenu : EventsController {
        private Transform container;
        private Text unlockedCountText;
        private bool initContainer;

        protected override void InitEvents() {
            EventsControllerListener common = GetComponent<EventsControllerListener>();
            if (common == null) {
                common = gameObject.AddComponent<EventsControllerListener>();
            }

            common.OnUpdateExecuted += OnScoreUpdateExecuted;
        }

        protected override void OnStart() {
        }

        public void Initialize() {
            Transform close = GameObject.Find(MenuStrings.AchievementsCloseButtonName).transform;
            // Closing goes through the singleton so the hidden objects are restored.
            close.GetComponent<Button>().onClick.AddListener(() => {
                MenuManager.Instance.CloseAchievements();
            });

            unlockedCountText = GameObject.Find(MenuStrings.AchievementsCountName).GetComponent<Text>();
            // Counts are read once here; the text is not refreshed while the menu is open.
            unlockedCountText.text = string.Format("{0} / {1}", AchievementRegistry.Instance.UnlockedCount, AchievementRegistry.Instance.TotalCount);
            
            container = GameObject.Find(MenuStrings.AchievementsListName).transform;
        }

        private void OnScoreUpdateExecuted() {
            // Rows are built on the first update only; initContainer stops later frames from
            // adding them again.
            if (!initContainer) {
                initContainer = true;
                foreach (var achievement in AchievementRegistry.Instance.Achievements) {
                    // Row prefab children by index: 0 icon, 1 title, 2 description, 3 progress
                    // text.
                    GameObject @object = (GameObject) GameObject.Instantiate(Resources.Load(MenuStrings.AchievementRowPath));
                    @object.transform.SetParent(container.transform);
                    Image image = @object.transform.GetChild(0).GetComponent<Image>();
                    image.sprite = achievement.Icon;

                    @object.transform.GetChild(1).GetComponent<Text>().text = achievement.Title;
                    @object.transform.GetChild(2).GetComponent<Text>().text = achievement.Description;

                    Text levelText = @object.transform.GetChild(3).GetComponent<Text>();
                    levelText.text = string.Empty;
                    if (!achievement.IsUnlocked) {
                        // Locked achievements get an icon alpha of 100 out of 255; unlocked rows
                        // keep the prefab colour and an empty progress text.
                        image.color = new Color32(255, 255, 255, 100);
                        // Progress is shown only when a target exists; Progress.Value is read without a
                        // check and must be set whenever Target is.
                        levelText.text = achievement.Target.HasValue
                            ? string.Format("({0} / {1})", achievement.Progress.Value, achievement.Target.Value)
                            : string.Empty;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Name entry pop-up: Enter saves a non-empty name and closes; an empty name makes the input
    /// field shake for a short time instead.
    /// </summary>
    public class PlayerDefinitionMenu : EventsController {
        private readonly int wrongScoreMaxTimer = 30;
        /// <summary>
        /// Starts above wrongScoreMaxTimer (100 against 30), so nothing shakes until Enter is
        /// pressed with no name. That resets it to 0, and the field shakes for 30 updates.
        /// </summary>
        private int wrongScoreTimer = 100;
        private string playerName;
        private RectTransform inputFieldRt;
        private Vector3 inputFieldRtInitPosition;

        protected override void InitEvents() {
            EventsControllerListener common = GetComponent<EventsControllerListener>();
            if (common == null) {
                common = gameObject.AddComponent<EventsControllerListener>();
            }

            common.OnUpdateExecuted += OnComplementaryUpdateExecuted;
        }

        protected override void OnStart() {
        }

        public void Initialize() {
            inputFieldRt = GameObject.Find(MenuStrings.PlayerDefinitionInputName).GetComponent<RectTransform>();
            InputField inputField = inputFieldRt.GetComponent<InputField>();
            inputField.text = string.Empty;
            // The text is cleared before this listener is attached, so playerName stays null until
            // the user types.
            inputField.onValueChange.AddListener(val => {
                playerName = val;
            });

            // Shake offsets are measured from this starting position, so they never drift further
            // than one unit per axis.
            inputFieldRtInitPosition = inputFieldRt.GetComponent<RectTransform>().anchoredPosition;

            Transform enter = GameObject.Find(MenuStrings.PlayerDefinitionEnterButtonName).transform;
            enter.GetComponent<Button>().onClick.AddListener(() => {
                // Only null or empty is rejected; a name made of spaces is saved. The name is
                // stored before the menu is destroyed.
                if (string.IsNullOrEmpty(playerName)) {
                    wrongScoreTimer = 0;
                    return;
                }

                Config.SavePlayerName(playerName);
                MenuManager.Instance.ClosePlayerDefinition();
            });
        }

        private void OnComplementaryUpdateExecuted() {
            if (wrongScoreTimer < wrongScoreMaxTimer) {
                wrongScoreTimer += 1;
                // Random.Range with a float bound returns a float from -1 to 1, so each update
                // jitters the field by up to one unit on each axis.
                inputFieldRt.anchoredPosition = new Vector2(inputFieldRtInitPosition.x + UnityEngine.Random.Range(-1, 1f), inputFieldRtInitPosition.y  + UnityEngine.Random.Range(-1, 1f));
            }
        }
    }

    /// <summary>
    /// Settings screen: a toggle wired to SoundManager, a name field that saves on every change,
    /// and buttons to go back or load the name-change level.
    /// </summary>
    public class SettingsMenu : EventsController {
        private bool fullscreen;
        private Transform fullScreenTransform;
        
        protected override void InitEvents() {
            EventsControllerListener common = GetComponent<EventsControllerListener>();
            if (common == null) {
                common = gameObject.AddComponent<EventsControllerListener>();
            }

            common.OnUpdateExecuted += OnSettingsUpdateExecuted;
        }

        protected override void OnStart() {
        }

        public void Initialize() {
            // A stored 1 under Config.SoundMutedKey makes fullscreen true; any other value makes
            // it false.
            fullscreen = Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword, 0) == 1;
            
            Transform back = GameObject.Find(MenuStrings.SettingsBackButtonName).transform;
            back.GetComponent<Button>().onClick.AddListener(() => {
                MenuManager.Instance.CloseSettings();
            });

            fullScreenTransform = GameObject.Find(MenuStrings.SettingsSoundButtonName).transform;
            fullScreenTransform.GetComponent<Button>().onClick.AddListener(() => {
                ToggleFullScreen();
            });

            // The label shows SoundOffText while fullscreen is true and SoundOnText otherwise,
            // matching what ToggleFullScreen writes.
            fullScreenTransform.GetComponent<Text>().text = string.Format(MenuStrings.SoundLabelFormat, fullscreen ? MenuStrings.SoundOffText : MenuStrings.SoundOnText);

            Transform name = GameObject.Find(MenuStrings.SettingsNameInputName).transform;
            // When no name is saved, the placeholder text goes into the field itself. It is set
            // before the listener, so it is not saved unless edited.
            name.GetComponent<InputField>().text = string.IsNullOrEmpty(Config.PlayerName) ? MenuStrings.NamePlaceholderText : Config.PlayerName;
            // Every change is saved at once, so partial names are stored as the user types;
            // CloseSettings later calls PlayerPrefs.Save.
            name.GetComponent<InputField>().onValueChange.AddListener(val => {
                Config.SavePlayerName(val);
            });

            Transform changeUsername = GameObject.Find(MenuStrings.ChangeNameButtonName).transform;
            changeUsername.GetComponent<Button>().onClick.AddListener(() => {
                // Leaves through a level load rather than CloseSettings, so this menu does not
                // re-activate the hidden objects.
                Application.LoadLevel(GameStrings.ChangeNameLevel);
            });
        }

        private void ToggleFullScreen() {
            // Flips the flag, passes it to SoundManager.SoundControl and rewrites the label; the
            // new value is not written to the file here.
            fullscreen = !fullscreen;
            SoundManager.Instance.SoundControl(fullscreen);
            fullScreenTransform.GetComponent<Text>().text = string.Format(MenuStrings.SoundLabelFormat, fullscreen ? MenuStrings.SoundOffText : MenuStrings.SoundOnText);
        }

        private void OnSettingsUpdateExecuted() {
        }
    }

    /// <summary>
    /// Leaderboard screen. Initialize builds status rows, starts an asynchronous PlayerIO
    /// connection and wires the ranking buttons. On each update, once the client exists and the
    /// selected ranking is neither loaded nor loading, LoadResults shows a cached result or asks
    /// BigDB for it. QueryComplete or ErrorQueryPrepare then clears isLoading and sets isLoaded.
    /// The three caches are static, so they outlive the menu and are shared by every ScoreBoard
    /// until ResetState or expiry.
    /// </summary>
    public class ScoreBoard : EventsController {
        private static float timer;
        private static List<DatabaseObject[]> siteResultsCache;
        private static float timer2;
        private static List<DatabaseObject[]> dailyResultsCache;
        private static float timer3;
        private static List<DatabaseObject[]> monthResultsCache;

        /// <summary>
        /// Creates the list lazily and empties it on any read more than 600 seconds of Time.time
        /// after its last reset. Example: reset at 10, a read at 610 keeps the list (610 &lt; 610
        /// is false), and a read at 611 clears it and restarts the clock at 611. DailyResults and
        /// MonthResult work the same way with their own timers.
        /// </summary>
        private static List<DatabaseObject[]> SiteResults {
            get {
                if (siteResultsCache == null) {
                    timer = Time.time;
                    siteResultsCache = new List<DatabaseObject[]>();
                }

                if (timer + 600f < Time.time) {
                    timer = Time.time;
                    siteResultsCache.Clear();
                }

                return siteResultsCache;
            }
        }

        private static List<DatabaseObject[]> DailyResults {
            get {
                if (dailyResultsCache == null) {
                    timer2 = Time.time;
                    dailyResultsCache = new List<DatabaseObject[]>();
                }

                if (timer2 + 600f < Time.time) {
                    timer2 = Time.time;
                    dailyResultsCache.Clear();
                }

                return dailyResultsCache;
            }
        }

        private static List<DatabaseObject[]> MonthResult {
            get {
                if (monthResultsCache == null) {
                    timer3 = Time.time;
                    monthResultsCache = new List<DatabaseObject[]>();
                }

                if (timer3 + 600f < Time.time) {
                    timer3 = Time.time;
                    monthResultsCache.Clear();
                }

                return monthResultsCache;
            }
        }

        /// <summary>
        /// Numbered from 1, so a field never assigned holds 0, which no switch below handles.
        /// </summary>
        public enum ScoreType {
            Site = 1,
            Month,
            CurrentUser,
            Date
        }

        /// <summary>
        /// Row limit passed to each BigDB LoadRange.
        /// </summary>
        private const int MaxScoreShow = 100;
        private bool isLoaded;
        private bool isLoading;
        private bool init;
        private bool connectionFailed;
        
        /// <summary>
        /// Null until PlayerIO.Connect succeeds; the update handler waits for it before loading
        /// anything.
        /// </summary>
        private Client client;

        private Transform loading;
        private Transform errorLoading;
        private Transform containerLoadingRows;
        private Transform container;

        private Color32 background;
        private Color32 background2;
        private Color32 background3;

        /// <summary>
        /// Database key of the player's own score record, read at setup; the row with this key is
        /// drawn with background3 text.
        /// </summary>
        private string playerRecordKey;
        private ScoreType type;
        // The ranking the running load asks for; the selection may change before it answers.
        private ScoreType loadingType;
        private Transform daily;
        private Transform back;
        private Transform monthly;

        private Transform siteRanking;
        private Transform menuContainer;
        private Transform currentUser;

        /// <summary>
        /// Index into a ranking's cache list. Nothing here changes it from 0, so the first cached
        /// result array is used.
        /// </summary>
        private int showingRows;

        /// <summary>
        /// Only nulls the lists; each timer is reset by its property on the next read.
        /// </summary>
        public static void ResetState() {
            dailyResultsCache = null;
            monthResultsCache = null;
            siteResultsCache = null;
        }

        protected override void InitEvents() {
            EventsControllerListener common = GetComponent<EventsControllerListener>();
            if (common == null) {
                common = gameObject.AddComponent<EventsControllerListener>();
            }

            common.OnUpdateExecuted += OnScoreBoardUpdateExecuted;
        }

        protected override void OnStart() {
        }

        public void Initialize() {

            // Lists made here skip the properties' timer reset. An old timer then only empties the
            // still-empty list and restarts its clock on first read. The monthly list is left for
            // its property to create.
            if (siteResultsCache == null) {
                siteResultsCache = new List<DatabaseObject[]>();
            }

            if (dailyResultsCache == null) {
                dailyResultsCache = new List<DatabaseObject[]>();
            }

            type = ScoreType.Site;
            menuContainer = GameObject.Find(MenuStrings.ScoreTypeMenuName).transform;
            // The container must be found before ScoreBoardBuildBaseObjects, which parents its
            // status rows to it.
            container = GameObject.Find(StringTable.Instance.GetEntry(156, false)).transform;

            // ScoreBoardBuildBaseObjects
            this.ScoreBoardBuildBaseObjects();
            
            // ScoreBoardAuthConnection
            PlayerIOClient.PlayerIO.Connect(Config.GameId, Config.ConnectionId, MenuStrings.ScoreBoardUserId, null, null, new PlayerIOClient.Callback<Client>(delegate(Client playerClient) {
                // Runs asynchronously; the update handler polls this field to start the first
                // load.
                this.client = playerClient;
            }), new PlayerIOClient.Callback<PlayerIOError>(delegate(PlayerIOError error) {
                // On failure the client stays null, so no load starts, and the connect-error row
                // is shown.
                this.connectionFailed = true;
                this.errorLoading.gameObject.SetActive(true);
            }));

            // ButtonConfig
            back = GameObject.Find(StringTable.Instance.GetEntry(159, false)).transform;
            // Close goes through the singleton so the objects hidden on opening come back.
            back.GetComponent<Button>().onClick.AddListener(() => {
                MenuManager.Instance.CloseScores();
            });

            monthly = GameObject.Find(MenuStrings.MonthlyButtonName).transform;
            monthly.GetComponent<Button>().onClick.AddListener(() => {
                // Each ranking button closes the choice menu, relabels the selector and marks the
                // ranking for loading; the selector button itself only toggles the menu.
                this.ToggleMenu();
                this.ChangeMenuAndLoadQuery(ScoreType.Month);
            });

            daily = GameObject.Find(MenuStrings.DailyButtonName).transform;
            daily.GetComponent<Button>().onClick.AddListener(() => {
                this.ToggleMenu();
                this.ChangeMenuAndLoadQuery(ScoreType.Date);
            });

            siteRanking = GameObject.Find(MenuStrings.AllTimeButtonName).transform;
            siteRanking.GetComponent<Button>().onClick.AddListener(() => {
                this.ToggleMenu();
                this.ChangeMenuAndLoadQuery(ScoreType.Site);
            });

            currentUser = GameObject.Find(MenuStrings.ScoreTypeButtonName).transform;
            currentUser.GetComponent<Button>().onClick.AddListener(() => {
                this.ToggleMenu();
            });

            // toggle menu
            this.ToggleMenu();

            // background and background2 alternate the result rows. background also fills headers
            // and the status rows rebuilt by ResetContainer, and background3 colours the text of
            // the player's own row.
            this.background = new Color32(65, 178, 66, 220);
            this.background2 = new Color32(16, 68, 0, 220);
            this.background3 = new Color32(255, 174, 0, 220);
            
            this.playerRecordKey = Saver.GetFromFile(Config.ScoreRecordKey, Config.PrefsPassword);

            // Setting init last keeps the update handler idle until every field above is assigned.
            init = true;
        }

        private void ScoreBoardBuildBaseObjects() {
            // The row kept in loading carries LoadErrorText and is shown by ErrorQueryPrepare.
            // errorLoading shows the connect error, and containerLoadingRows shows LoadingText
            // while a query runs; all three start hidden.
            loading = this.CommonLoadRow(MenuStrings.LoadErrorText, background);
            loading.gameObject.SetActive(false);

            errorLoading = this.CommonLoadRow(MenuStrings.ConnectErrorText, background);
            errorLoading.gameObject.SetActive(false);

            containerLoadingRows = this.CommonLoadRow(MenuStrings.LoadingText, background);
            containerLoadingRows.gameObject.SetActive(false);
        }

        public void ToggleMenu() {
            // Toggles relative to the current state. Initialize calls it once at the end, so the
            // choice menu starts in the opposite state from the prefab.
            menuContainer.gameObject.SetActive(!menuContainer.gameObject.activeSelf);
        }

        private void ChangeMenuAndLoadQuery(ScoreType type) {
            // Clearing isLoaded makes the next update load the newly selected ranking.
            isLoaded = false;
            // The parameter shadows the field, so the field is written through this.
            this.type = type;

            // CurrentUser has no case, so the label stays unchanged for it.
            switch (type) {
                case ScoreType.Site:
                    currentUser.GetChild(0).GetComponent<Text>().text = MenuStrings.AllTimeText;
                    break;
                case ScoreType.Month:
                    currentUser.GetChild(0).GetComponent<Text>().text = MenuStrings.MonthlyText;
                    break;
                case ScoreType.Date:
                    currentUser.GetChild(0).GetComponent<Text>().text = MenuStrings.DailyText;
                    break;
            }
        }

        public void LoadScoreboard() {
            if (!init) {
                return;
            }
        }

        private void OnScoreBoardUpdateExecuted() {
            if (!init) {
                return;
            }

            // Each ranking is requested only once per selection.
            if (!isLoaded && !isLoading && client != null) {
                // Set before loading because a cached result finishes inside LoadResults and
                // clears it in the same call; setting it afterwards would leave it stuck true.
                isLoading = true;

                if (connectionFailed) {
                    errorLoading.gameObject.SetActive(true);
                } else {
                    LoadResults();
                }
            }
        }

        private void ResetContainer() {
            // Rows are deactivated, not destroyed, so earlier results stay as hidden children.
            // Fresh status rows are then built because the old ones were just hidden.
            for (int i = 0; i < container.childCount; i++) {
                container.GetChild(i).gameObject.SetActive(false);
            }

            this.ScoreBoardBuildBaseObjects();
        }

        private void BuildResults(DatabaseObject[] rows) {
            // Ranks come from array position. A row whose fields cannot be read is skipped by the
            // empty catch, but numbering still follows i: if the third row fails, the ranks read
            // 1, 2, 4.
            for (int i = 0; i < rows.Length; i++) {
                try {
                    DatabaseObject r = rows[i];
                    string username = r.GetString(Config.UsernameField);
                    int score = r.GetInt(Config.ScoreField);
                    DateTime date = r.GetDateTime(Config.DateField);
                    // Compares the record key with the saved key so the player's own score is
                    // marked.
                    bool isUser = r.Key == this.playerRecordKey;
                    // Rows at even positions (ranks 1, 3, ...) get background2 and odd ones
                    // background. The short date follows the current culture.
                    this.AddRowToContainer(isUser, (i + 1).ToString(), score.ToString(), username, date.ToShortDateString(),
                        i % 2 == 1 ? this.background : this.background2);
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Builds a one-message row under the container and returns its transform for showing or
        /// hiding; the text sits in the first child of the named inner container.
        /// </summary>
        private Transform CommonLoadRow(string message, Color32 color) {
            GameObject rowPrefab = GameObject.Instantiate(PrefabResources.MessageRowPrefab);
            rowPrefab.transform.SetParent(container.transform);
            rowPrefab.GetComponent<Image>().color = color;
            Transform rowContainer = rowPrefab.transform.Find(StringTable.Instance.GetEntry(160, false));
            rowContainer.transform.GetChild(0).GetComponent<Text>().text = message;

            return rowPrefab.transform;
        }

        /// <summary>
        /// Adds one four-column row under the container; children 0 to 3 of the inner container
        /// hold rank, score, username and date. The header row reuses this method with the header
        /// labels.
        /// </summary>
        private void AddRowToContainer(bool mark, string nr, string score, string username, string date, Color32 color) {
            GameObject rowPrefab = GameObject.Instantiate(PrefabResources.ScoreRowPrefab);
            rowPrefab.transform.SetParent(container.transform);
            rowPrefab.GetComponent<Image>().color = color;
            Transform rowContainer = rowPrefab.transform.Find(StringTable.Instance.GetEntry(160, false));

            Text rowNr = rowContainer.transform.GetChild(0).GetComponent<Text>();
            Text rowScore = rowContainer.transform.GetChild(1).GetComponent<Text>();
            Text rowUsername = rowContainer.transform.GetChild(2).GetComponent<Text>();
            Text rowDate = rowContainer.transform.GetChild(3).GetComponent<Text>();

            rowNr.text = nr;
            rowScore.text = score;
            rowUsername.text = username;
            rowDate.text = date;

            // mark recolours all four texts with background3; other rows keep the prefab text
            // colour.
            if (mark) {
                rowNr.color = background3;
                rowScore.color = background3;
                rowUsername.color = background3;
                rowDate.color = background3;
            }
        }

        /// <summary>
        /// Returns the cached result array at position skip for the selected ranking. It returns
        /// null when that list is shorter, as right after creation or expiry, and for CurrentUser.
        /// </summary>
        private DatabaseObject[] GetResultFromType(int skip) {
            DatabaseObject[] result = null;
            switch (type) {
                case ScoreType.Site:
                    result = SiteResults.Skip(skip).FirstOrDefault();
                    break;
                case ScoreType.Month:
                    result = MonthResult.Skip(skip).FirstOrDefault();
                    break;
                case ScoreType.Date:
                    result = DailyResults.Skip(skip).FirstOrDefault();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Filed under loadingType, the ranking that was asked for. isLoading blocks a second load
        /// meanwhile, so loadingType still names this request when the callback runs.
        /// </summary>
        private void SaveResultToCache(DatabaseObject[] result) {
            switch (loadingType) {
                case ScoreType.Site:
                    SiteResults.Add(result);
                    break;
                case ScoreType.Month:
                    MonthResult.Add(result);
                    break;
                case ScoreType.Date:
                    DailyResults.Add(result);
                    break;
            }
        }

        private void QueryComplete(DatabaseObject[] rows) {
            // The header goes first, then the result rows, after the status rows ResetContainer
            // created; the loading row is hidden afterwards.
            this.AddRowToContainer(false, MenuStrings.RankHeaderText, MenuStrings.ScoreHeaderText, MenuStrings.UsernameHeaderText, MenuStrings.DateHeaderText, background);
            this.BuildResults(rows);
            containerLoadingRows.gameObject.SetActive(false);
            isLoading = false;
            // A selection changed during the load leaves isLoaded clear, so the next update loads it.
            isLoaded = loadingType == type;
        }

        private void ErrorQueryPrepare(PlayerIOClient.PlayerIOError error) {
            // The container is rebuilt, which drops the loading row, and the LoadErrorText row is
            // shown. isLoaded is still set so the failed ranking is not retried every frame;
            // choosing a ranking again clears it and retries.
            Debug.Log(error.Message);
            this.ResetContainer();
            this.loading.gameObject.SetActive(true);
            isLoading = false;
            isLoaded = loadingType == type;
        }

        private void LoadResults() {
            // Captured before any callback so results are filed under the ranking requested.
            // Example: Site is loading when Month is picked. The Site answer is cached as Site,
            // isLoaded stays false, and the next update loads Month.
            loadingType = type;
            this.ResetContainer();
            containerLoadingRows.gameObject.SetActive(true);

            // A cache hit is shown at once and not re-cached; a miss sends a BigDB query whose
            // success callback both shows and caches the rows.
            DatabaseObject[] result = this.GetResultFromType(showingRows);
            if (result != null) {
                this.QueryComplete(result);
            } else {
                switch (type) {
                    case ScoreType.Site:
                        // All-time ranking: no index path or bounds, so the first 100 entries in
                        // the index's order.
                        client.BigDB.LoadRange(Config.ScoresTable, Config.AllTimeIndex, null, null, null, MaxScoreShow, delegate(DatabaseObject[] rows) {
                            this.QueryComplete(rows);
                            // Rows are cached only after a successful load; after an error the next
                            // selection queries again.
                            this.SaveResultToCache(rows);
                        }, delegate(PlayerIOClient.PlayerIOError error) {
                            this.ErrorQueryPrepare(error);
                        });
                        break;
                    case ScoreType.Month:
                        // Monthly: the index path is the current local year and month.
                        client.BigDB.LoadRange(Config.ScoresTable, Config.MonthIndex, new object[] { DateTime.Now.Year, DateTime.Now.Month }, null, null, MaxScoreShow, delegate(DatabaseObject[] rows) {
                            this.QueryComplete(rows);
                            this.SaveResultToCache(rows);
                        }, delegate(PlayerIOClient.PlayerIOError error) {
                            this.ErrorQueryPrepare(error);
                        });
                        break;
                    case ScoreType.Date:
                        // Daily: no index path, with a range from today's local midnight to the
                        // next midnight.
                        client.BigDB.LoadRange(Config.ScoresTable, Config.DayIndex, null,
                            new DateTime(DateTime.Now.Date.Year, DateTime.Now.Date.Month, DateTime.Now.Date.Day),
                            DateTime.Now.Date.AddDays(1), MaxScoreShow,
                            delegate(DatabaseObject[] rows) {
                                this.QueryComplete(rows);
                                this.SaveResultToCache(rows);
                            }, delegate(PlayerIOClient.PlayerIOError error) {
                                this.ErrorQueryPrepare(error);
                            });
                        break;
                }
            }
        }
    }
}
