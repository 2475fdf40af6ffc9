/// <summary>
/// Holds interface texts as lazily filled static caches. Each one is looked up once through
/// StringTable.Instance.GetEntry by a fixed index, always with false as the second argument, and the result is
/// kept for later reads.
/// </summary>
public class GameStrings {
    /// <summary>
    /// There is one backing field per property below. A field stays null until its property is
    /// first read, and that first read triggers the lookup.
    /// </summary>
    private static string cachedMenuLevel;
    /// <summary>
    /// These fields are private and nothing in this class resets them, so a cached text stays for
    /// the rest of the run. Later changes inside StringTable are not seen through these properties.
    /// </summary>
    private static string cachedChangeNameLevel;
    /// <summary>
    /// Field order follows property order, but only the index in each getter decides which text a
    /// property returns.
    /// </summary>
    private static string cachedHelpLevel;
    private static string cachedGameLevel;
    private static string cachedEndLevel;
    private static string cachedScreenTrigger;
    private static string cachedDisconnectedFromServer;
    private static string cachedBackgroundParentName;
    private static string cachedAccessDeniedInvalidLogin;
    private static string cachedZombiePrefabPath;
    private static string cachedBigZombiePrefabPath;
    private static string cachedMenuRoamerPrefabPath;
    private static string cachedMenuRoamer2PrefabPath;
    private static string cachedRangedZombiePrefabPath;
    private static string cachedBossPrefabPath;
    private static string cachedBackgroundTilePrefabPath;
    private static string cachedGunBoxPrefabPath;
    private static string cachedVarsPrefabPath;
    private static string cachedPowerUpPrefabPath;
    private static string cachedScoreBarPrefabPath;
    private static string cachedPlayerBulletPrefabPath;
    private static string cachedExplosionPrefabPath;
    private static string cachedGamePadButtonPrefabPath;
    private static string cachedRocketTrailPrefabPath;
    private static string cachedShootingHelperPrefabPath;
    private static string cachedCirclingHelperTag;
    private static string cachedMakePrivate_;
    private static string cachedMakePublic_;
    private static string cachedBorderTag;
    private static string cachedRunnerPrefabPath;
    private static string cachedBossBulletPrefabPath;
    private static string cachedRocketExplosionPrefabPath;
    private static string cachedRocketPrefabPath;
    private static string cachedLivesZombiePrefabPath;
    private static string cachedEnemyBulletPrefabPath;
    private static string cachedHelperTrailPrefabPath;
    private static string cachedOpenButtonPrefabPath;
    private static string cachedPlayButtonPrefabPath;
    private static string cachedOpenButton1PrefabPath;
    private static string cachedScoresButtonPrefabPath;
    private static string cachedEmitter1PrefabPath;
    private static string cachedEmitter2PrefabPath;
    private static string cachedEmitter3PrefabPath;
    private static string cachedEmitter4PrefabPath;
    private static string cachedMake_public_successful;
    private static string cachedPrivate;
    private static string cachedEdit_;
    private static string cachedGameOverPanelLeftPrefabPath;
    private static string cachedGameOverPanelRightPrefabPath;
    private static string cachedZombieTag;
    private static string cachedCancel_;
    private static string cachedA_otherError;
    private static string cachedA_SameVersionError;
    private static string cachedErrors_in_your_world;
    private static string cachedErrorSaving_;
    private static string cachedAdded_World_As_Favourite;
    private static string cachedRemoved_World_From_Favourites;
    private static string cachedFavourite_Failed;
    private static string cachedWorldname;
    private static string cachedHintWorldname;
    private static string cachedInvalid_Username_Or_Password;
    private static string cachedLogin_Failed;
    private static string cachedSpriteSheetPath;
    private static string cachedPlayerBulletTag;
    private static string cachedRefer_Handle;
    private static string cachedRefer_Email;
    private static string cachedMessageTextPrefabPath;
    private static string cachedPlayerTag;
    private static string cachedUsername;
    private static string cachedWaveBonusText;
    private static string cachedClearTimeFormat;
    private static string cachedWaveFormat;
    private static string cachedGameOverPanelTextsName;
    private static string cachedScoreTextName;
    private static string cachedWaveTextName;
    private static string cachedKillsTextName;
    private static string cachedAccuracyTextName;
    private static string cachedBestScoreTextName;
    private static string cachedGameOverPanelTag;
    private static string cachedKillsFormat;
    private static string cachedAccuracyFormat;
    private static string cachedNewBestScoreText;
    private static string cachedBestScoreFormat;
    private static string cachedCountdownStartText;
    private static string cachedGameOverText;
    private static string cachedLifeLostText;
    private static string cachedBossArrivalText;
    private static string cachedRingShotPrefabPath;
    private static string cachedHelperShotPrefabPath;
    private static string cachedExittoworlds;
    private static string cachedZombieLauncherTag;
    private static string cachedPistolsName;
    private static string cachedBarrelName;
    private static string cachedRightPistolName;
    private static string cachedCannonName;
    private static string cachedMachineGunName;
    private static string cachedShotgunName;
    private static string cachedMessageTextName;
    private static string cachedBossSpawnLocationName;
    private static string cachedMachineGunPictureName;
    private static string cachedExplosionEffectPrefabPath;
    private static string cachedGameManagerPrefabPath;
    private static string cachedFBUrl;
    private static string cachedDrawerWrapperPrefabPath;
    private static string cachedFBUrl2;
    private static string cachedPlayAgainButtonPrefabPath;
    private static string cachedEnemyBulletTag;
    private static string cachedSoundButtonPrefabPath;
    private static string cachedMouthTrigger;
    private static string cachedWaybackMachineUrl;
    private static string cachedPrefsPassword;
    private static string cachedNointernet;
    private static string cachedNoNewWorlds_;
    private static string cachedTopWorld_;
    private static string cachedShowCashInfo;
    private static string cachedRamboAchievementId;
    private static string cachedTerminatorAchievementId;
    private static string cachedJustStartedAchievementId;
    private static string cachedVeteranAchievementId;
    private static string cachedGodfatherAchievementId;
    private static string cachedSamePlayerCounter_;
    private static string cachedPrivateWorldPleaseWait_;
    private static string cachedSurvivorAchievementId;
    private static string cachedPlayerCount_;
    private static string cachedMaximum_Reached_;
    private static string cachedSamePlayer;
    private static string cachedNoPlayerInList;
    private static string cachedGoldFarmerAchievementId;
    private static string cachedSpriteNamePrefix;
    private static string cachedMenuButtonPrefabPath;
    private static string cachedPoolHostPrefabPath;
    private static string cachedHelpButtonPrefabPath;
    private static string cachedWaybackMachineButtonPrefabPath;
    private static string cachedAchievementsButtonPrefabPath;
    private static string cachedScoreBoardName;
    private static string cachedUsernameKey;
    private static string cachedGameId;
    private static string cachedConnectionId;
    /// <summary>
    /// This getter shows the pattern every property here repeats. If the cached field is null, GetEntry
    /// is called with this property's index and the result is stored. If GetEntry returns null, nothing
    /// sticks, and the lookup runs again on every later read until it returns a value.
    /// </summary>
    public static string MenuLevel => cachedMenuLevel ?? (cachedMenuLevel = StringTable.Instance.GetEntry(0, false));
    /// <summary>
    /// StringTable.Instance is touched only on a read whose field is still null. It must be usable
    /// before each property's first successful read, but not after.
    /// </summary>
    public static string ChangeNameLevel => cachedChangeNameLevel ?? (cachedChangeNameLevel = StringTable.Instance.GetEntry(1, false));
    /// <summary>
    /// Each property fills only its own field. Reading ChangeNameLevel never caches MenuLevel or
    /// any other text.
    /// </summary>
    public static string HelpLevel => cachedHelpLevel ?? (cachedHelpLevel = StringTable.Instance.GetEntry(2, false));
    /// <summary>
    /// An empty string is non-null, so it is cached like any other value. Only null leads to
    /// another lookup.
    /// </summary>
    public static string GameLevel => cachedGameLevel ?? (cachedGameLevel = StringTable.Instance.GetEntry(3, false));
    public static string EndLevel => cachedEndLevel ?? (cachedEndLevel = StringTable.Instance.GetEntry(4, false));
    public static string ScreenTrigger => cachedScreenTrigger ?? (cachedScreenTrigger = StringTable.Instance.GetEntry(5, false));
    /// <summary>
    /// The property name P247 and the field name cachedDisconnectedFromServer differ. Index 6 alone
    /// ties this property to its text, so renaming the field changes nothing at runtime.
    /// </summary>
    public static string P247 => cachedDisconnectedFromServer ?? (cachedDisconnectedFromServer = StringTable.Instance.GetEntry(6, false));
    public static string BackgroundParentName => cachedBackgroundParentName ?? (cachedBackgroundParentName = StringTable.Instance.GetEntry(7, false));
    public static string P249 => cachedAccessDeniedInvalidLogin ?? (cachedAccessDeniedInvalidLogin = StringTable.Instance.GetEntry(8, false));
    /// <summary>
    /// The indices run in a continuous sequence from 0 up to 46. Each index is tied to its property
    /// by position, so inserting or reordering entries on the source side would shift every text
    /// after that point.
    /// </summary>
    public static string ZombiePrefabPath => cachedZombiePrefabPath ?? (cachedZombiePrefabPath = StringTable.Instance.GetEntry(9, false));
    /// <summary>
    /// Up to index 46, a property's index equals its position in this class counted from 0.
    /// ZombiePrefabPath is at position 9 and reads 9.
    /// </summary>
    public static string BigZombiePrefabPath => cachedBigZombiePrefabPath ?? (cachedBigZombiePrefabPath = StringTable.Instance.GetEntry(10, false));
    public static string MenuRoamerPrefabPath => cachedMenuRoamerPrefabPath ?? (cachedMenuRoamerPrefabPath = StringTable.Instance.GetEntry(11, false));
    public static string MenuRoamer2PrefabPath => cachedMenuRoamer2PrefabPath ?? (cachedMenuRoamer2PrefabPath = StringTable.Instance.GetEntry(12, false));
    public static string RangedZombiePrefabPath => cachedRangedZombiePrefabPath ?? (cachedRangedZombiePrefabPath = StringTable.Instance.GetEntry(13, false));
    public static string BossPrefabPath => cachedBossPrefabPath ?? (cachedBossPrefabPath = StringTable.Instance.GetEntry(14, false));
    public static string BackgroundTilePrefabPath => cachedBackgroundTilePrefabPath ?? (cachedBackgroundTilePrefabPath = StringTable.Instance.GetEntry(15, false));
    public static string GunBoxPrefabPath => cachedGunBoxPrefabPath ?? (cachedGunBoxPrefabPath = StringTable.Instance.GetEntry(16, false));
    public static string VarsPrefabPath => cachedVarsPrefabPath ?? (cachedVarsPrefabPath = StringTable.Instance.GetEntry(17, false));
    public static string PowerUpPrefabPath => cachedPowerUpPrefabPath ?? (cachedPowerUpPrefabPath = StringTable.Instance.GetEntry(18, false));
    public static string ScoreBarPrefabPath => cachedScoreBarPrefabPath ?? (cachedScoreBarPrefabPath = StringTable.Instance.GetEntry(19, false));
    public static string PlayerBulletPrefabPath => cachedPlayerBulletPrefabPath ?? (cachedPlayerBulletPrefabPath = StringTable.Instance.GetEntry(20, false));
    public static string ExplosionPrefabPath => cachedExplosionPrefabPath ?? (cachedExplosionPrefabPath = StringTable.Instance.GetEntry(21, false));
    public static string GamePadButtonPrefabPath => cachedGamePadButtonPrefabPath ?? (cachedGamePadButtonPrefabPath = StringTable.Instance.GetEntry(22, false));
    public static string RocketTrailPrefabPath => cachedRocketTrailPrefabPath ?? (cachedRocketTrailPrefabPath = StringTable.Instance.GetEntry(23, false));
    public static string ShootingHelperPrefabPath => cachedShootingHelperPrefabPath ?? (cachedShootingHelperPrefabPath = StringTable.Instance.GetEntry(24, false));
    public static string CirclingHelperTag => cachedCirclingHelperTag ?? (cachedCirclingHelperTag = StringTable.Instance.GetEntry(25, false));
    /// <summary>
    /// The number in a P-named property is not its index: P267 reads 26 and P268 reads 27.
    /// </summary>
    public static string P267 => cachedMakePrivate_ ?? (cachedMakePrivate_ = StringTable.Instance.GetEntry(26, false));
    public static string P268 => cachedMakePublic_ ?? (cachedMakePublic_ = StringTable.Instance.GetEntry(27, false));
    public static string BorderTag => cachedBorderTag ?? (cachedBorderTag = StringTable.Instance.GetEntry(28, false));
    public static string RunnerPrefabPath => cachedRunnerPrefabPath ?? (cachedRunnerPrefabPath = StringTable.Instance.GetEntry(29, false));
    public static string BossBulletPrefabPath => cachedBossBulletPrefabPath ?? (cachedBossBulletPrefabPath = StringTable.Instance.GetEntry(30, false));
    public static string RocketExplosionPrefabPath => cachedRocketExplosionPrefabPath ?? (cachedRocketExplosionPrefabPath = StringTable.Instance.GetEntry(31, false));
    public static string RocketPrefabPath => cachedRocketPrefabPath ?? (cachedRocketPrefabPath = StringTable.Instance.GetEntry(32, false));
    public static string LivesZombiePrefabPath => cachedLivesZombiePrefabPath ?? (cachedLivesZombiePrefabPath = StringTable.Instance.GetEntry(33, false));
    public static string EnemyBulletPrefabPath => cachedEnemyBulletPrefabPath ?? (cachedEnemyBulletPrefabPath = StringTable.Instance.GetEntry(34, false));
    public static string HelperTrailPrefabPath => cachedHelperTrailPrefabPath ?? (cachedHelperTrailPrefabPath = StringTable.Instance.GetEntry(35, false));
    public static string OpenButtonPrefabPath => cachedOpenButtonPrefabPath ?? (cachedOpenButtonPrefabPath = StringTable.Instance.GetEntry(36, false));
    public static string PlayButtonPrefabPath => cachedPlayButtonPrefabPath ?? (cachedPlayButtonPrefabPath = StringTable.Instance.GetEntry(37, false));
    public static string OpenButton1PrefabPath => cachedOpenButton1PrefabPath ?? (cachedOpenButton1PrefabPath = StringTable.Instance.GetEntry(38, false));
    public static string ScoresButtonPrefabPath => cachedScoresButtonPrefabPath ?? (cachedScoresButtonPrefabPath = StringTable.Instance.GetEntry(39, false));
    public static string Emitter1PrefabPath => cachedEmitter1PrefabPath ?? (cachedEmitter1PrefabPath = StringTable.Instance.GetEntry(40, false));
    public static string Emitter2PrefabPath => cachedEmitter2PrefabPath ?? (cachedEmitter2PrefabPath = StringTable.Instance.GetEntry(41, false));
    public static string Emitter3PrefabPath => cachedEmitter3PrefabPath ?? (cachedEmitter3PrefabPath = StringTable.Instance.GetEntry(42, false));
    public static string Emitter4PrefabPath => cachedEmitter4PrefabPath ?? (cachedEmitter4PrefabPath = StringTable.Instance.GetEntry(43, false));
    /// <summary>
    /// P285 to P287 close the first run with indices 44 to 46.
    /// </summary>
    public static string P285 => cachedMake_public_successful ?? (cachedMake_public_successful = StringTable.Instance.GetEntry(44, false));
    public static string P286 => cachedPrivate ?? (cachedPrivate = StringTable.Instance.GetEntry(45, false));
    public static string P287 => cachedEdit_ ?? (cachedEdit_ = StringTable.Instance.GetEntry(46, false));
    /// <summary>
    /// The index jumps from 46 to 49 here. Indices 47 and 48 are not read by any property in this
    /// class.
    /// </summary>
    public static string GameOverPanelLeftPrefabPath => cachedGameOverPanelLeftPrefabPath ?? (cachedGameOverPanelLeftPrefabPath = StringTable.Instance.GetEntry(49, false));
    /// <summary>
    /// From here, the index is the position plus 2. GameOverPanelLeftPrefabPath sits at position 47
    /// and reads 49, and this property at 48 reads 50.
    /// </summary>
    public static string GameOverPanelRightPrefabPath => cachedGameOverPanelRightPrefabPath ?? (cachedGameOverPanelRightPrefabPath = StringTable.Instance.GetEntry(50, false));
    public static string ZombieTag => cachedZombieTag ?? (cachedZombieTag = StringTable.Instance.GetEntry(51, false));
    /// <summary>
    /// P291 to P302 form an unbroken run from 52 to 63 between ZombieTag and SpriteSheetPath.
    /// </summary>
    public static string P291 => cachedCancel_ ?? (cachedCancel_ = StringTable.Instance.GetEntry(52, false));
    public static string P292 => cachedA_otherError ?? (cachedA_otherError = StringTable.Instance.GetEntry(53, false));
    public static string P293 => cachedA_SameVersionError ?? (cachedA_SameVersionError = StringTable.Instance.GetEntry(54, false));
    public static string P294 => cachedErrors_in_your_world ?? (cachedErrors_in_your_world = StringTable.Instance.GetEntry(55, false));
    public static string P295 => cachedErrorSaving_ ?? (cachedErrorSaving_ = StringTable.Instance.GetEntry(56, false));
    public static string P296 => cachedAdded_World_As_Favourite ?? (cachedAdded_World_As_Favourite = StringTable.Instance.GetEntry(57, false));
    public static string P297 => cachedRemoved_World_From_Favourites ?? (cachedRemoved_World_From_Favourites = StringTable.Instance.GetEntry(58, false));
    public static string P298 => cachedFavourite_Failed ?? (cachedFavourite_Failed = StringTable.Instance.GetEntry(59, false));
    public static string P299 => cachedWorldname ?? (cachedWorldname = StringTable.Instance.GetEntry(60, false));
    public static string P300 => cachedHintWorldname ?? (cachedHintWorldname = StringTable.Instance.GetEntry(61, false));
    public static string P301 => cachedInvalid_Username_Or_Password ?? (cachedInvalid_Username_Or_Password = StringTable.Instance.GetEntry(62, false));
    public static string P302 => cachedLogin_Failed ?? (cachedLogin_Failed = StringTable.Instance.GetEntry(63, false));
    public static string SpriteSheetPath => cachedSpriteSheetPath ?? (cachedSpriteSheetPath = StringTable.Instance.GetEntry(64, false));
    public static string PlayerBulletTag => cachedPlayerBulletTag ?? (cachedPlayerBulletTag = StringTable.Instance.GetEntry(65, false));
    public static string P305 => cachedRefer_Handle ?? (cachedRefer_Handle = StringTable.Instance.GetEntry(66, false));
    public static string P306 => cachedRefer_Email ?? (cachedRefer_Email = StringTable.Instance.GetEntry(67, false));
    public static string MessageTextPrefabPath => cachedMessageTextPrefabPath ?? (cachedMessageTextPrefabPath = StringTable.Instance.GetEntry(68, false));
    public static string PlayerTag => cachedPlayerTag ?? (cachedPlayerTag = StringTable.Instance.GetEntry(69, false));
    public static string P309 => cachedUsername ?? (cachedUsername = StringTable.Instance.GetEntry(70, false));
    public static string WaveBonusText => cachedWaveBonusText ?? (cachedWaveBonusText = StringTable.Instance.GetEntry(71, false));
    /// <summary>
    /// Properties named Format return the entry as stored. This class does no substitution on any
    /// text.
    /// </summary>
    public static string ClearTimeFormat => cachedClearTimeFormat ?? (cachedClearTimeFormat = StringTable.Instance.GetEntry(72, false));
    public static string WaveFormat => cachedWaveFormat ?? (cachedWaveFormat = StringTable.Instance.GetEntry(73, false));
    public static string GameOverPanelTextsName => cachedGameOverPanelTextsName ?? (cachedGameOverPanelTextsName = StringTable.Instance.GetEntry(74, false));
    public static string ScoreTextName => cachedScoreTextName ?? (cachedScoreTextName = StringTable.Instance.GetEntry(75, false));
    public static string WaveTextName => cachedWaveTextName ?? (cachedWaveTextName = StringTable.Instance.GetEntry(76, false));
    public static string KillsTextName => cachedKillsTextName ?? (cachedKillsTextName = StringTable.Instance.GetEntry(77, false));
    public static string AccuracyTextName => cachedAccuracyTextName ?? (cachedAccuracyTextName = StringTable.Instance.GetEntry(78, false));
    public static string BestScoreTextName => cachedBestScoreTextName ?? (cachedBestScoreTextName = StringTable.Instance.GetEntry(79, false));
    public static string GameOverPanelTag => cachedGameOverPanelTag ?? (cachedGameOverPanelTag = StringTable.Instance.GetEntry(80, false));
    public static string KillsFormat => cachedKillsFormat ?? (cachedKillsFormat = StringTable.Instance.GetEntry(81, false));
    public static string AccuracyFormat => cachedAccuracyFormat ?? (cachedAccuracyFormat = StringTable.Instance.GetEntry(82, false));
    public static string NewBestScoreText => cachedNewBestScoreText ?? (cachedNewBestScoreText = StringTable.Instance.GetEntry(83, false));
    public static string BestScoreFormat => cachedBestScoreFormat ?? (cachedBestScoreFormat = StringTable.Instance.GetEntry(84, false));
    public static string CountdownStartText => cachedCountdownStartText ?? (cachedCountdownStartText = StringTable.Instance.GetEntry(85, false));
    public static string GameOverText => cachedGameOverText ?? (cachedGameOverText = StringTable.Instance.GetEntry(86, false));
    public static string LifeLostText => cachedLifeLostText ?? (cachedLifeLostText = StringTable.Instance.GetEntry(87, false));
    public static string BossArrivalText => cachedBossArrivalText ?? (cachedBossArrivalText = StringTable.Instance.GetEntry(88, false));
    public static string RingShotPrefabPath => cachedRingShotPrefabPath ?? (cachedRingShotPrefabPath = StringTable.Instance.GetEntry(89, false));
    public static string HelperShotPrefabPath => cachedHelperShotPrefabPath ?? (cachedHelperShotPrefabPath = StringTable.Instance.GetEntry(90, false));
    public static string P330 => cachedExittoworlds ?? (cachedExittoworlds = StringTable.Instance.GetEntry(91, false));
    public static string ZombieLauncherTag => cachedZombieLauncherTag ?? (cachedZombieLauncherTag = StringTable.Instance.GetEntry(92, false));
    public static string PistolsName => cachedPistolsName ?? (cachedPistolsName = StringTable.Instance.GetEntry(93, false));
    public static string BarrelName => cachedBarrelName ?? (cachedBarrelName = StringTable.Instance.GetEntry(94, false));
    public static string RightPistolName => cachedRightPistolName ?? (cachedRightPistolName = StringTable.Instance.GetEntry(95, false));
    public static string CannonName => cachedCannonName ?? (cachedCannonName = StringTable.Instance.GetEntry(96, false));
    public static string MachineGunName => cachedMachineGunName ?? (cachedMachineGunName = StringTable.Instance.GetEntry(97, false));
    public static string ShotgunName => cachedShotgunName ?? (cachedShotgunName = StringTable.Instance.GetEntry(98, false));
    public static string MessageTextName => cachedMessageTextName ?? (cachedMessageTextName = StringTable.Instance.GetEntry(99, false));
    public static string BossSpawnLocationName => cachedBossSpawnLocationName ?? (cachedBossSpawnLocationName = StringTable.Instance.GetEntry(100, false));
    public static string MachineGunPictureName => cachedMachineGunPictureName ?? (cachedMachineGunPictureName = StringTable.Instance.GetEntry(101, false));
    public static string ExplosionEffectPrefabPath => cachedExplosionEffectPrefabPath ?? (cachedExplosionEffectPrefabPath = StringTable.Instance.GetEntry(102, false));
    public static string GameManagerPrefabPath => cachedGameManagerPrefabPath ?? (cachedGameManagerPrefabPath = StringTable.Instance.GetEntry(103, false));
    public static string FBUrl => cachedFBUrl ?? (cachedFBUrl = StringTable.Instance.GetEntry(104, false));
    public static string DrawerWrapperPrefabPath => cachedDrawerWrapperPrefabPath ?? (cachedDrawerWrapperPrefabPath = StringTable.Instance.GetEntry(105, false));
    public static string FBUrl2 => cachedFBUrl2 ?? (cachedFBUrl2 = StringTable.Instance.GetEntry(106, false));
    public static string PlayAgainButtonPrefabPath => cachedPlayAgainButtonPrefabPath ?? (cachedPlayAgainButtonPrefabPath = StringTable.Instance.GetEntry(107, false));
    public static string EnemyBulletTag => cachedEnemyBulletTag ?? (cachedEnemyBulletTag = StringTable.Instance.GetEntry(108, false));
    public static string SoundButtonPrefabPath => cachedSoundButtonPrefabPath ?? (cachedSoundButtonPrefabPath = StringTable.Instance.GetEntry(109, false));
    public static string MouthTrigger => cachedMouthTrigger ?? (cachedMouthTrigger = StringTable.Instance.GetEntry(110, false));
    public static string WaybackMachineUrl => cachedWaybackMachineUrl ?? (cachedWaybackMachineUrl = StringTable.Instance.GetEntry(111, false));
    public static string PrefsPassword => cachedPrefsPassword ?? (cachedPrefsPassword = StringTable.Instance.GetEntry(112, false));
    /// <summary>
    /// The index jumps from 112 to 117. Indices 113 to 116 are not read by this class.
    /// </summary>
    public static string P352 => cachedNointernet ?? (cachedNointernet = StringTable.Instance.GetEntry(117, false));
    /// <summary>
    /// Another gap follows: indices 118 to 132 are skipped, and the sequence continues from 133 up
    /// to 155.
    /// </summary>
    public static string P353 => cachedNoNewWorlds_ ?? (cachedNoNewWorlds_ = StringTable.Instance.GetEntry(133, false));
    /// <summary>
    /// From 133 on, the index is the position plus 21. P353 at position 112 reads 133, and P354 at
    /// 113 reads 134.
    /// </summary>
    public static string P354 => cachedTopWorld_ ?? (cachedTopWorld_ = StringTable.Instance.GetEntry(134, false));
    public static string P355 => cachedShowCashInfo ?? (cachedShowCashInfo = StringTable.Instance.GetEntry(135, false));
    /// <summary>
    /// The achievement ids at 136 to 140, 143 and 148 are interleaved with P-named entries, so
    /// their indices are not contiguous.
    /// </summary>
    public static string RamboAchievementId => cachedRamboAchievementId ?? (cachedRamboAchievementId = StringTable.Instance.GetEntry(136, false));
    public static string TerminatorAchievementId => cachedTerminatorAchievementId ?? (cachedTerminatorAchievementId = StringTable.Instance.GetEntry(137, false));
    public static string JustStartedAchievementId => cachedJustStartedAchievementId ?? (cachedJustStartedAchievementId = StringTable.Instance.GetEntry(138, false));
    public static string VeteranAchievementId => cachedVeteranAchievementId ?? (cachedVeteranAchievementId = StringTable.Instance.GetEntry(139, false));
    public static string GodfatherAchievementId => cachedGodfatherAchievementId ?? (cachedGodfatherAchievementId = StringTable.Instance.GetEntry(140, false));
    public static string P361 => cachedSamePlayerCounter_ ?? (cachedSamePlayerCounter_ = StringTable.Instance.GetEntry(141, false));
    public static string P362 => cachedPrivateWorldPleaseWait_ ?? (cachedPrivateWorldPleaseWait_ = StringTable.Instance.GetEntry(142, false));
    public static string SurvivorAchievementId => cachedSurvivorAchievementId ?? (cachedSurvivorAchievementId = StringTable.Instance.GetEntry(143, false));
    public static string P364 => cachedPlayerCount_ ?? (cachedPlayerCount_ = StringTable.Instance.GetEntry(144, false));
    public static string P365 => cachedMaximum_Reached_ ?? (cachedMaximum_Reached_ = StringTable.Instance.GetEntry(145, false));
    public static string P366 => cachedSamePlayer ?? (cachedSamePlayer = StringTable.Instance.GetEntry(146, false));
    public static string P367 => cachedNoPlayerInList ?? (cachedNoPlayerInList = StringTable.Instance.GetEntry(147, false));
    public static string GoldFarmerAchievementId => cachedGoldFarmerAchievementId ?? (cachedGoldFarmerAchievementId = StringTable.Instance.GetEntry(148, false));
    public static string SpriteNamePrefix => cachedSpriteNamePrefix ?? (cachedSpriteNamePrefix = StringTable.Instance.GetEntry(149, false));
    public static string MenuButtonPrefabPath => cachedMenuButtonPrefabPath ?? (cachedMenuButtonPrefabPath = StringTable.Instance.GetEntry(150, false));
    public static string PoolHostPrefabPath => cachedPoolHostPrefabPath ?? (cachedPoolHostPrefabPath = StringTable.Instance.GetEntry(151, false));
    public static string HelpButtonPrefabPath => cachedHelpButtonPrefabPath ?? (cachedHelpButtonPrefabPath = StringTable.Instance.GetEntry(152, false));
    public static string WaybackMachineButtonPrefabPath => cachedWaybackMachineButtonPrefabPath ?? (cachedWaybackMachineButtonPrefabPath = StringTable.Instance.GetEntry(153, false));
    public static string AchievementsButtonPrefabPath => cachedAchievementsButtonPrefabPath ?? (cachedAchievementsButtonPrefabPath = StringTable.Instance.GetEntry(154, false));
    /// <summary>
    /// Its index is 155, the last one in the continuous run.
    /// </summary>
    public static string ScoreBoardName => cachedScoreBoardName ?? (cachedScoreBoardName = StringTable.Instance.GetEntry(155, false));
    /// <summary>
    /// The last three texts use indices 165 to 167, which leaves 156 to 164 unread.
    /// </summary>
    public static string UsernameKey => cachedUsernameKey ?? (cachedUsernameKey = StringTable.Instance.GetEntry(165, false));
    /// <summary>
    /// In the final run, the index is the position plus 30. UsernameKey at position 135 reads 165,
    /// and GameId at 136 reads 166.
    /// </summary>
    public static string GameId => cachedGameId ?? (cachedGameId = StringTable.Instance.GetEntry(166, false));
    /// <summary>
    /// ConnectionId is the last of 138 properties, and no index repeats among them. A new property
    /// needs an index not used here, or it will return the same text as an existing one.
    /// </summary>
    public static string ConnectionId => cachedConnectionId ?? (cachedConnectionId = StringTable.Instance.GetEntry(167, false));
}
