/// <summary>
/// Holds interface texts as lazily filled static caches. Each one is looked up once through
/// T145.P240.M278 by a fixed index, always with false as the second argument, and the result is
/// kept for later reads.
/// </summary>
public class T146 {
    /// <summary>
    /// There is one backing field per property below. A field stays null until its property is
    /// first read, and that first read triggers the lookup.
    /// </summary>
    private static string cachedLoadingLoginResponses;
    private static string cachedLevelBrowser;
    private static string cachedTopWorldMostJumps;
    private static string cachedTopWorldMostPlayed;
    private static string cachedTopWorldMostCubes;
    private static string cachedWorldsCaption;
    private static string cachedDisconnectedFromServer;
    private static string cachedErrorConnectingToServer;
    private static string cachedAccessDeniedInvalidLogin;
    private static string cachedOK;
    private static string cachedPleaseWait;
    private static string cachedNotEnoughCoinsPleaseAddMachineCoins;
    private static string cachedIncorrectMonetizationToolsConfigPleaseContactSupport;
    private static string cachedIncorrectMonetizationToolsConfig;
    private static string cachedSubmittingOrder_;
    private static string cachedUnableToLoadMonetizationClientConfigPleaseContacetSupport;
    private static string cachedWorldError_;
    private static string cachedDeleteWorld_;
    private static string cachedTopWorldMostJumps_;
    private static string cachedTopWorldMostPlayed_;
    private static string cachedTopWorldMostCubesPlaced_;
    private static string cachedDo_you_really_want_to_delete_this_world;
    private static string cachedConfigureWorld_;
    private static string cachedConfigure_;
    private static string cachedRemove;
    private static string cachedRemoveWorld_;
    private static string cachedMakePrivate_;
    private static string cachedMakePublic_;
    private static string cachedMakeWorld;
    private static string cachedWorldsVisitedRecently;
    private static string cachedNoOwnedWorld;
    private static string cachedNewWorld_;
    private static string cachedWorldName;
    private static string cachedCreate_;
    private static string cachedCreateWorld;
    private static string cachedWorld_Creation_Failed;
    private static string cachedError;
    private static string cachedLogin_;
    private static string cachedError_loading_worlds_please_go_back_and_retry;
    private static string cachedWorldsFailedToLoad;
    private static string cachedSearching_;
    private static string cachedMake_private;
    private static string cachedMake_public;
    private static string cachedMake_private_successful;
    private static string cachedMake_public_successful;
    private static string cachedPrivate;
    private static string cachedEdit_;
    private static string cachedDelete_;
    private static string cachedSave_;
    private static string cachedPlay;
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
    private static string cachedA_Username;
    private static string cachedA_Password;
    private static string cachedRefer_Handle;
    private static string cachedRefer_Email;
    private static string cachedLogin;
    private static string cachedRegister;
    private static string cachedUsername;
    private static string cachedPassword;
    private static string cachedE_EmailRequiredForLegal;
    private static string cachedE_EmailTooLong;
    private static string cachedE_UsernameTooShort;
    private static string cachedE_UsernameTooLong;
    private static string cachedE_UsernameTaken;
    private static string cachedE_PasswordTooShort;
    private static string cachedE_PasswordTooLong;
    private static string cachedE_UsernameAndPasswordSame;
    private static string cachedE_InviteCodeRequired;
    private static string cachedE_RateLimited;
    private static string cachedE_OtherErrorRetry;
    private static string cachedCaptionDeleteWarning;
    private static string cachedInviteCode;
    private static string cachedLoadingWorlds_;
    private static string cachedClicktoactivate;
    private static string cachedBuyitem_;
    private static string cachedGotitem;
    private static string cachedErrorbuyingitem;
    private static string cachedNomoreson;
    private static string cachedExittoworlds;
    private static string cachedExitgame;
    private static string cachedCheap;
    private static string cachedExpensive;
    private static string cachedLivestock;
    private static string cachedNotinstalled;
    private static string cachedInstallswf;
    private static string cachedYourights;
    private static string cachedYoudhavenotbaught;
    private static string cachedGetitem;
    private static string cachedPublishworld;
    private static string cachedSendingWorld_;
    private static string cachedEnterName;
    private static string cachedPublishcointext;
    private static string cachedErrorPublishing_;
    private static string cachedSource;
    private static string cachedCameraHint;
    private static string cachedS_Invite;
    private static string cachedInvite;
    private static string cachedLink;
    private static string cachedCopylink;
    private static string cachedCopied;
    private static string cachedNointernet;
    private static string cachedNoNewWorlds_;
    private static string cachedTopWorld_;
    private static string cachedShowCashInfo;
    private static string cachedNoFavWorld_;
    private static string cachedWorldMakingInfoVideo;
    private static string cachedPublishVideo;
    private static string cachedMultiplayerVideo;
    private static string cachedErrorUploadInfo_;
    private static string cachedSamePlayerCounter_;
    private static string cachedPrivateWorldPleaseWait_;
    private static string cachedWorldStatus_;
    private static string cachedPlayerCount_;
    private static string cachedMaximum_Reached_;
    private static string cachedSamePlayer;
    private static string cachedNoPlayerInList;
    private static string cachedSpectators_;
    private static string cachedJumps_;
    private static string cachedWorldsPlayed_;
    private static string cachedCubes_;
    private static string cachedMaximumPlayers;
    private static string cachedMaximumPlayersExplant;
    private static string cachedFeature;
    private static string cachedUploadAndPublish;
    private static string cachedFacebook;
    private static string cachedFacebook1;
    private static string cachedFaceboo2;
    /// <summary>
    /// This getter shows the pattern every property here repeats. If the cached field is null, M278
    /// is called with this property's index and the result is stored. If M278 returns null, nothing
    /// sticks, and the lookup runs again on every later read until it returns a value.
    /// </summary>
    public static string P241 => cachedLoadingLoginResponses ?? (cachedLoadingLoginResponses = T145.P240.M278(0, false));
    public static string P242 => cachedLevelBrowser ?? (cachedLevelBrowser = T145.P240.M278(1, false));
    public static string P243 => cachedTopWorldMostJumps ?? (cachedTopWorldMostJumps = T145.P240.M278(2, false));
    public static string P244 => cachedTopWorldMostPlayed ?? (cachedTopWorldMostPlayed = T145.P240.M278(3, false));
    public static string P245 => cachedTopWorldMostCubes ?? (cachedTopWorldMostCubes = T145.P240.M278(4, false));
    public static string P246 => cachedWorldsCaption ?? (cachedWorldsCaption = T145.P240.M278(5, false));
    public static string P247 => cachedDisconnectedFromServer ?? (cachedDisconnectedFromServer = T145.P240.M278(6, false));
    public static string P248 => cachedErrorConnectingToServer ?? (cachedErrorConnectingToServer = T145.P240.M278(7, false));
    public static string P249 => cachedAccessDeniedInvalidLogin ?? (cachedAccessDeniedInvalidLogin = T145.P240.M278(8, false));
    /// <summary>
    /// The indices run in a continuous sequence from 0 up to 46. Each index is tied to its property
    /// by position, so inserting or reordering entries on the source side would shift every text
    /// after that point.
    /// </summary>
    public static string P250 => cachedOK ?? (cachedOK = T145.P240.M278(9, false));
    public static string P251 => cachedPleaseWait ?? (cachedPleaseWait = T145.P240.M278(10, false));
    public static string P252 => cachedNotEnoughCoinsPleaseAddMachineCoins ?? (cachedNotEnoughCoinsPleaseAddMachineCoins = T145.P240.M278(11, false));
    public static string P253 => cachedIncorrectMonetizationToolsConfigPleaseContactSupport ?? (cachedIncorrectMonetizationToolsConfigPleaseContactSupport = T145.P240.M278(12, false));
    public static string P254 => cachedIncorrectMonetizationToolsConfig ?? (cachedIncorrectMonetizationToolsConfig = T145.P240.M278(13, false));
    public static string P255 => cachedSubmittingOrder_ ?? (cachedSubmittingOrder_ = T145.P240.M278(14, false));
    public static string P256 => cachedUnableToLoadMonetizationClientConfigPleaseContacetSupport ?? (cachedUnableToLoadMonetizationClientConfigPleaseContacetSupport = T145.P240.M278(15, false));
    public static string P257 => cachedWorldError_ ?? (cachedWorldError_ = T145.P240.M278(16, false));
    public static string P258 => cachedDeleteWorld_ ?? (cachedDeleteWorld_ = T145.P240.M278(17, false));
    public static string P259 => cachedTopWorldMostJumps_ ?? (cachedTopWorldMostJumps_ = T145.P240.M278(18, false));
    public static string P260 => cachedTopWorldMostPlayed_ ?? (cachedTopWorldMostPlayed_ = T145.P240.M278(19, false));
    public static string P261 => cachedTopWorldMostCubesPlaced_ ?? (cachedTopWorldMostCubesPlaced_ = T145.P240.M278(20, false));
    public static string P262 => cachedDo_you_really_want_to_delete_this_world ?? (cachedDo_you_really_want_to_delete_this_world = T145.P240.M278(21, false));
    public static string P263 => cachedConfigureWorld_ ?? (cachedConfigureWorld_ = T145.P240.M278(22, false));
    public static string P264 => cachedConfigure_ ?? (cachedConfigure_ = T145.P240.M278(23, false));
    public static string P265 => cachedRemove ?? (cachedRemove = T145.P240.M278(24, false));
    public static string P266 => cachedRemoveWorld_ ?? (cachedRemoveWorld_ = T145.P240.M278(25, false));
    public static string P267 => cachedMakePrivate_ ?? (cachedMakePrivate_ = T145.P240.M278(26, false));
    public static string P268 => cachedMakePublic_ ?? (cachedMakePublic_ = T145.P240.M278(27, false));
    public static string P269 => cachedMakeWorld ?? (cachedMakeWorld = T145.P240.M278(28, false));
    public static string P270 => cachedWorldsVisitedRecently ?? (cachedWorldsVisitedRecently = T145.P240.M278(29, false));
    public static string P271 => cachedNoOwnedWorld ?? (cachedNoOwnedWorld = T145.P240.M278(30, false));
    public static string P272 => cachedNewWorld_ ?? (cachedNewWorld_ = T145.P240.M278(31, false));
    public static string P273 => cachedWorldName ?? (cachedWorldName = T145.P240.M278(32, false));
    public static string P274 => cachedCreate_ ?? (cachedCreate_ = T145.P240.M278(33, false));
    public static string P275 => cachedCreateWorld ?? (cachedCreateWorld = T145.P240.M278(34, false));
    public static string P276 => cachedWorld_Creation_Failed ?? (cachedWorld_Creation_Failed = T145.P240.M278(35, false));
    public static string P277 => cachedError ?? (cachedError = T145.P240.M278(36, false));
    public static string P278 => cachedLogin_ ?? (cachedLogin_ = T145.P240.M278(37, false));
    public static string P279 => cachedError_loading_worlds_please_go_back_and_retry ?? (cachedError_loading_worlds_please_go_back_and_retry = T145.P240.M278(38, false));
    public static string P280 => cachedWorldsFailedToLoad ?? (cachedWorldsFailedToLoad = T145.P240.M278(39, false));
    public static string P281 => cachedSearching_ ?? (cachedSearching_ = T145.P240.M278(40, false));
    public static string P282 => cachedMake_private ?? (cachedMake_private = T145.P240.M278(41, false));
    public static string P283 => cachedMake_public ?? (cachedMake_public = T145.P240.M278(42, false));
    public static string P284 => cachedMake_private_successful ?? (cachedMake_private_successful = T145.P240.M278(43, false));
    public static string P285 => cachedMake_public_successful ?? (cachedMake_public_successful = T145.P240.M278(44, false));
    public static string P286 => cachedPrivate ?? (cachedPrivate = T145.P240.M278(45, false));
    public static string P287 => cachedEdit_ ?? (cachedEdit_ = T145.P240.M278(46, false));
    /// <summary>
    /// The index jumps from 46 to 49 here. Indices 47 and 48 are not read by any property in this
    /// class.
    /// </summary>
    public static string P288 => cachedDelete_ ?? (cachedDelete_ = T145.P240.M278(49, false));
    public static string P289 => cachedSave_ ?? (cachedSave_ = T145.P240.M278(50, false));
    public static string P290 => cachedPlay ?? (cachedPlay = T145.P240.M278(51, false));
    public static string P291 => cachedCancel_ ?? (cachedCancel_ = T145.P240.M278(52, false));
    public static string P292 => cachedA_otherError ?? (cachedA_otherError = T145.P240.M278(53, false));
    public static string P293 => cachedA_SameVersionError ?? (cachedA_SameVersionError = T145.P240.M278(54, false));
    public static string P294 => cachedErrors_in_your_world ?? (cachedErrors_in_your_world = T145.P240.M278(55, false));
    public static string P295 => cachedErrorSaving_ ?? (cachedErrorSaving_ = T145.P240.M278(56, false));
    public static string P296 => cachedAdded_World_As_Favourite ?? (cachedAdded_World_As_Favourite = T145.P240.M278(57, false));
    public static string P297 => cachedRemoved_World_From_Favourites ?? (cachedRemoved_World_From_Favourites = T145.P240.M278(58, false));
    public static string P298 => cachedFavourite_Failed ?? (cachedFavourite_Failed = T145.P240.M278(59, false));
    public static string P299 => cachedWorldname ?? (cachedWorldname = T145.P240.M278(60, false));
    public static string P300 => cachedHintWorldname ?? (cachedHintWorldname = T145.P240.M278(61, false));
    public static string P301 => cachedInvalid_Username_Or_Password ?? (cachedInvalid_Username_Or_Password = T145.P240.M278(62, false));
    public static string P302 => cachedLogin_Failed ?? (cachedLogin_Failed = T145.P240.M278(63, false));
    public static string P303 => cachedA_Username ?? (cachedA_Username = T145.P240.M278(64, false));
    public static string P304 => cachedA_Password ?? (cachedA_Password = T145.P240.M278(65, false));
    public static string P305 => cachedRefer_Handle ?? (cachedRefer_Handle = T145.P240.M278(66, false));
    public static string P306 => cachedRefer_Email ?? (cachedRefer_Email = T145.P240.M278(67, false));
    public static string P307 => cachedLogin ?? (cachedLogin = T145.P240.M278(68, false));
    public static string P308 => cachedRegister ?? (cachedRegister = T145.P240.M278(69, false));
    public static string P309 => cachedUsername ?? (cachedUsername = T145.P240.M278(70, false));
    public static string P310 => cachedPassword ?? (cachedPassword = T145.P240.M278(71, false));
    public static string P311 => cachedE_EmailRequiredForLegal ?? (cachedE_EmailRequiredForLegal = T145.P240.M278(72, false));
    public static string P312 => cachedE_EmailTooLong ?? (cachedE_EmailTooLong = T145.P240.M278(73, false));
    public static string P313 => cachedE_UsernameTooShort ?? (cachedE_UsernameTooShort = T145.P240.M278(74, false));
    public static string P314 => cachedE_UsernameTooLong ?? (cachedE_UsernameTooLong = T145.P240.M278(75, false));
    public static string P315 => cachedE_UsernameTaken ?? (cachedE_UsernameTaken = T145.P240.M278(76, false));
    public static string P316 => cachedE_PasswordTooShort ?? (cachedE_PasswordTooShort = T145.P240.M278(77, false));
    public static string P317 => cachedE_PasswordTooLong ?? (cachedE_PasswordTooLong = T145.P240.M278(78, false));
    public static string P318 => cachedE_UsernameAndPasswordSame ?? (cachedE_UsernameAndPasswordSame = T145.P240.M278(79, false));
    public static string P319 => cachedE_InviteCodeRequired ?? (cachedE_InviteCodeRequired = T145.P240.M278(80, false));
    public static string P320 => cachedE_RateLimited ?? (cachedE_RateLimited = T145.P240.M278(81, false));
    public static string P321 => cachedE_OtherErrorRetry ?? (cachedE_OtherErrorRetry = T145.P240.M278(82, false));
    /// <summary>
    /// This property name starts with a lowercase letter, unlike its neighbours. Callers must use
    /// the name exactly as written.
    /// </summary>
    public static string P322 => cachedCaptionDeleteWarning ?? (cachedCaptionDeleteWarning = T145.P240.M278(83, false));
    public static string P323 => cachedInviteCode ?? (cachedInviteCode = T145.P240.M278(84, false));
    public static string P324 => cachedLoadingWorlds_ ?? (cachedLoadingWorlds_ = T145.P240.M278(85, false));
    public static string P325 => cachedClicktoactivate ?? (cachedClicktoactivate = T145.P240.M278(86, false));
    public static string P326 => cachedBuyitem_ ?? (cachedBuyitem_ = T145.P240.M278(87, false));
    public static string P327 => cachedGotitem ?? (cachedGotitem = T145.P240.M278(88, false));
    public static string P328 => cachedErrorbuyingitem ?? (cachedErrorbuyingitem = T145.P240.M278(89, false));
    public static string P329 => cachedNomoreson ?? (cachedNomoreson = T145.P240.M278(90, false));
    public static string P330 => cachedExittoworlds ?? (cachedExittoworlds = T145.P240.M278(91, false));
    public static string P331 => cachedExitgame ?? (cachedExitgame = T145.P240.M278(92, false));
    public static string P332 => cachedCheap ?? (cachedCheap = T145.P240.M278(93, false));
    public static string P333 => cachedExpensive ?? (cachedExpensive = T145.P240.M278(94, false));
    public static string P334 => cachedLivestock ?? (cachedLivestock = T145.P240.M278(95, false));
    public static string P335 => cachedNotinstalled ?? (cachedNotinstalled = T145.P240.M278(96, false));
    public static string P336 => cachedInstallswf ?? (cachedInstallswf = T145.P240.M278(97, false));
    public static string P337 => cachedYourights ?? (cachedYourights = T145.P240.M278(98, false));
    public static string P338 => cachedYoudhavenotbaught ?? (cachedYoudhavenotbaught = T145.P240.M278(99, false));
    public static string P339 => cachedGetitem ?? (cachedGetitem = T145.P240.M278(100, false));
    public static string P340 => cachedPublishworld ?? (cachedPublishworld = T145.P240.M278(101, false));
    public static string P341 => cachedSendingWorld_ ?? (cachedSendingWorld_ = T145.P240.M278(102, false));
    public static string P342 => cachedEnterName ?? (cachedEnterName = T145.P240.M278(103, false));
    public static string P343 => cachedPublishcointext ?? (cachedPublishcointext = T145.P240.M278(104, false));
    public static string P344 => cachedErrorPublishing_ ?? (cachedErrorPublishing_ = T145.P240.M278(105, false));
    public static string P345 => cachedSource ?? (cachedSource = T145.P240.M278(106, false));
    public static string P346 => cachedCameraHint ?? (cachedCameraHint = T145.P240.M278(107, false));
    public static string P347 => cachedS_Invite ?? (cachedS_Invite = T145.P240.M278(108, false));
    public static string P348 => cachedInvite ?? (cachedInvite = T145.P240.M278(109, false));
    public static string P349 => cachedLink ?? (cachedLink = T145.P240.M278(110, false));
    /// <summary>
    /// This name and the next one are lowercase. Both still follow the same cache-then-lookup rule
    /// as the rest.
    /// </summary>
    public static string P350 => cachedCopylink ?? (cachedCopylink = T145.P240.M278(111, false));
    public static string P351 => cachedCopied ?? (cachedCopied = T145.P240.M278(112, false));
    /// <summary>
    /// The index jumps from 112 to 117. Indices 113 to 116 are not read by this class.
    /// </summary>
    public static string P352 => cachedNointernet ?? (cachedNointernet = T145.P240.M278(117, false));
    /// <summary>
    /// Another gap follows: indices 118 to 132 are skipped, and the sequence continues from 133 up
    /// to 155.
    /// </summary>
    public static string P353 => cachedNoNewWorlds_ ?? (cachedNoNewWorlds_ = T145.P240.M278(133, false));
    public static string P354 => cachedTopWorld_ ?? (cachedTopWorld_ = T145.P240.M278(134, false));
    public static string P355 => cachedShowCashInfo ?? (cachedShowCashInfo = T145.P240.M278(135, false));
    public static string P356 => cachedNoFavWorld_ ?? (cachedNoFavWorld_ = T145.P240.M278(136, false));
    public static string P357 => cachedWorldMakingInfoVideo ?? (cachedWorldMakingInfoVideo = T145.P240.M278(137, false));
    public static string P358 => cachedPublishVideo ?? (cachedPublishVideo = T145.P240.M278(138, false));
    public static string P359 => cachedMultiplayerVideo ?? (cachedMultiplayerVideo = T145.P240.M278(139, false));
    public static string P360 => cachedErrorUploadInfo_ ?? (cachedErrorUploadInfo_ = T145.P240.M278(140, false));
    public static string P361 => cachedSamePlayerCounter_ ?? (cachedSamePlayerCounter_ = T145.P240.M278(141, false));
    public static string P362 => cachedPrivateWorldPleaseWait_ ?? (cachedPrivateWorldPleaseWait_ = T145.P240.M278(142, false));
    public static string P363 => cachedWorldStatus_ ?? (cachedWorldStatus_ = T145.P240.M278(143, false));
    public static string P364 => cachedPlayerCount_ ?? (cachedPlayerCount_ = T145.P240.M278(144, false));
    public static string P365 => cachedMaximum_Reached_ ?? (cachedMaximum_Reached_ = T145.P240.M278(145, false));
    public static string P366 => cachedSamePlayer ?? (cachedSamePlayer = T145.P240.M278(146, false));
    public static string P367 => cachedNoPlayerInList ?? (cachedNoPlayerInList = T145.P240.M278(147, false));
    public static string P368 => cachedSpectators_ ?? (cachedSpectators_ = T145.P240.M278(148, false));
    public static string P369 => cachedJumps_ ?? (cachedJumps_ = T145.P240.M278(149, false));
    public static string P370 => cachedWorldsPlayed_ ?? (cachedWorldsPlayed_ = T145.P240.M278(150, false));
    public static string P371 => cachedCubes_ ?? (cachedCubes_ = T145.P240.M278(151, false));
    public static string P372 => cachedMaximumPlayers ?? (cachedMaximumPlayers = T145.P240.M278(152, false));
    public static string P373 => cachedMaximumPlayersExplant ?? (cachedMaximumPlayersExplant = T145.P240.M278(153, false));
    public static string P374 => cachedFeature ?? (cachedFeature = T145.P240.M278(154, false));
    /// <summary>
    /// Another lowercase name. Its index is 155, the last one in the continuous run.
    /// </summary>
    public static string P375 => cachedUploadAndPublish ?? (cachedUploadAndPublish = T145.P240.M278(155, false));
    /// <summary>
    /// The last three texts use indices 165 to 167, which leaves 156 to 164 unread. Faceboo2 is
    /// spelled as written, and callers must match it exactly.
    /// </summary>
    public static string P376 => cachedFacebook ?? (cachedFacebook = T145.P240.M278(165, false));
    public static string P377 => cachedFacebook1 ?? (cachedFacebook1 = T145.P240.M278(166, false));
    public static string P378 => cachedFaceboo2 ?? (cachedFaceboo2 = T145.P240.M278(167, false));
}
