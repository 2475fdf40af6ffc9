/// <summary>
/// Provides static, lazily loaded access to prefab assets kept under Resources. Each getter copies
/// its cache field into a local. When that is null, it loads a path and then stores and returns the
/// result. The path comes mostly from a GameStrings member, in a few getters from a StringTable
/// entry and in one from a literal. Later reads return the cached object without loading. A failed
/// load stores null, so the next read tries again. Callers receive the assets themselves, so a
/// change made to one shows up in every later clone.
/// </summary>
public class PrefabResources {
    /// <summary>
    /// Private caches, each filled by one getter below and null until that getter's first
    /// successful load.
    /// </summary>
    private static UnityEngine.GameObject backgroundMoverPrefab;
    private static UnityEngine.GameObject zombiePrefab;
    private static UnityEngine.GameObject bigZombiePrefab;
    private static UnityEngine.GameObject menuRoamerPrefab;
    private static UnityEngine.GameObject menuRoamer2Prefab;
    private static UnityEngine.GameObject rangedZombiePrefab;
    private static UnityEngine.GameObject bossPrefab;
    private static UnityEngine.GameObject backgroundTilePrefab;
    private static UnityEngine.GameObject gunBoxPrefab;
    private static UnityEngine.GameObject varsPrefab;
    private static UnityEngine.GameObject powerUpPrefab;
    private static UnityEngine.GameObject scoreBarPrefab;
    private static UnityEngine.GameObject playerBulletPrefab;
    private static UnityEngine.GameObject explosionPrefab;
    private static UnityEngine.GameObject gamePadButtonPrefab;
    private static UnityEngine.GameObject rocketTrailPrefab;
    private static UnityEngine.GameObject shootingHelperPrefab;
    private static UnityEngine.GameObject circlingHelperPrefab;
    private static UnityEngine.GameObject prefab19;
    private static UnityEngine.GameObject prefab20;
    private static UnityEngine.GameObject scoreLabelPrefab;
    private static UnityEngine.GameObject runnerPrefab;
    private static UnityEngine.GameObject bossBulletPrefab;
    private static UnityEngine.GameObject rocketExplosionPrefab;
    private static UnityEngine.GameObject rocketPrefab;
    private static UnityEngine.GameObject livesZombiePrefab;
    private static UnityEngine.GameObject enemyBulletPrefab;
    private static UnityEngine.GameObject helperTrailPrefab;
    private static UnityEngine.GameObject openButtonPrefab;
    private static UnityEngine.GameObject playButtonPrefab;
    private static UnityEngine.GameObject openButton1Prefab;
    private static UnityEngine.GameObject scoresButtonPrefab;
    private static UnityEngine.GameObject emitter1Prefab;
    private static UnityEngine.GameObject emitter2Prefab;
    private static UnityEngine.GameObject emitter3Prefab;
    private static UnityEngine.GameObject emitter4Prefab;
    private static UnityEngine.GameObject gameOverPanelLeftPrefab;
    private static UnityEngine.GameObject gameOverPanelRightPrefab;
    private static UnityEngine.GameObject messageTextPrefab;
    private static UnityEngine.GameObject gameOverPanelPrefab;
    /// <summary>
    /// Public caches behind the getters from RingShotPrefab to PoolHostPrefab; unlike the private
    /// ones, code outside this class can read or assign them.
    /// </summary>
    public static UnityEngine.GameObject CachedRingShotPrefab;
    public static UnityEngine.GameObject CachedHelperShotPrefab;
    public static UnityEngine.GameObject CachedPlayerPrefab;
    public static UnityEngine.GameObject CachedPrefab44;
    public static UnityEngine.GameObject CachedZombieLauncherPrefab;
    public static UnityEngine.GameObject CachedExplosionPrefab;
    public static UnityEngine.GameObject CachedGameManagerPrefab;
    public static UnityEngine.GameObject CachedDrawerWrapperPrefab;
    public static UnityEngine.GameObject CachedSoundButtonPrefab;
    public static UnityEngine.GameObject CachedMouthTriggerPrefab;
    public static UnityEngine.GameObject CachedMenuButtonPrefab;
    public static UnityEngine.GameObject CachedPoolHostPrefab;
    private static UnityEngine.GameObject helpButtonPrefab;
    private static UnityEngine.GameObject playAgainButtonPrefab;
    private static UnityEngine.GameObject gameOverScoresButtonPrefab;
    private static UnityEngine.GameObject waybackMachineButtonPrefab;
    private static UnityEngine.GameObject screenTriggerPrefab;
    private static UnityEngine.GameObject achievementsButtonPrefab;
    private static UnityEngine.GameObject moverTrailPrefab;
    private static UnityEngine.GameObject scoresMenuPrefab;
    private static UnityEngine.GameObject scoreRowPrefab;
    private static UnityEngine.GameObject messageRowPrefab;
    private static UnityEngine.GameObject settingsButtonPrefab;
    private static UnityEngine.GameObject settingsMenuPrefab;
    private static UnityEngine.GameObject playerDefinitionMenuPrefab;
    private static UnityEngine.GameObject prefab66;
    private static UnityEngine.GameObject achievementsMenuPrefab;
    private static UnityEngine.GameObject objectDestroy;
    private static UnityEngine.GameObject opponents;
    private static UnityEngine.GameObject menuEvent;
    private static UnityEngine.GameObject hpPrefab;
    /// <summary>
    /// Every member is static, so an instance carries no state of its own.
    /// </summary>
    public PrefabResources() {
    }
    /// <summary>
    /// Its path is a literal here rather than a GameStrings member, so that resource can only be
    /// renamed by editing this getter.
    /// </summary>
    public static UnityEngine.GameObject BackgroundMoverPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = backgroundMoverPrefab) == null) {
                prefab = backgroundMoverPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>("Bgt");
            }
            return prefab;
        }
    }
    /// <summary>
    /// The condition assigns the cache to the local and tests it in one step, so the field is read
    /// once per call before any load.
    /// </summary>
    public static UnityEngine.GameObject ZombiePrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = zombiePrefab) == null) {
                prefab = zombiePrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ZombiePrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// A missing resource makes Resources.Load return null. That null is stored but still fails the
    /// check, so every later read repeats the load.
    /// </summary>
    public static UnityEngine.GameObject BigZombiePrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = bigZombiePrefab) == null) {
                prefab = bigZombiePrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.BigZombiePrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Unity's overloaded == treats a destroyed or unloaded cached prefab as null too, so this
    /// getter loads again rather than returning a dead reference.
    /// </summary>
    public static UnityEngine.GameObject MenuRoamerPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = menuRoamerPrefab) == null) {
                prefab = menuRoamerPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.MenuRoamerPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Kept in its own field apart from MenuRoamerPrefab, so the two load and cache independently.
    /// </summary>
    public static UnityEngine.GameObject MenuRoamer2Prefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = menuRoamer2Prefab) == null) {
                prefab = menuRoamer2Prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.MenuRoamer2PrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Resources.Load&lt;GameObject&gt; returns null when the path holds an asset of another type,
    /// which this getter treats the same as a missing asset.
    /// </summary>
    public static UnityEngine.GameObject RangedZombiePrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = rangedZombiePrefab) == null) {
                prefab = rangedZombiePrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.RangedZombiePrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The value is the loaded asset rather than a scene instance, so placing it in a scene takes
    /// an Instantiate call.
    /// </summary>
    public static UnityEngine.GameObject BossPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = bossPrefab) == null) {
                prefab = bossPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.BossPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// PoolSetup passes this to a 100-object pool, which clones it a hundred times from the single
    /// load done here.
    /// </summary>
    public static UnityEngine.GameObject BackgroundTilePrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = backgroundTilePrefab) == null) {
                prefab = backgroundTilePrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.BackgroundTilePrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The GameStrings path is read only inside the null branch, so after a successful first load
    /// later reads skip it entirely.
    /// </summary>
    public static UnityEngine.GameObject GunBoxPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = gunBoxPrefab) == null) {
                prefab = gunBoxPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.GunBoxPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Static storage keeps the loaded prefab across scene changes for as long as the program runs,
    /// unless it is destroyed or unloaded.
    /// </summary>
    public static UnityEngine.GameObject VarsPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = varsPrefab) == null) {
                prefab = varsPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.VarsPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// On the first read the cache is null, so the load runs and its result is stored and returned.
    /// On the second read the cache is set, so the same object comes back with no load.
    /// </summary>
    public static UnityEngine.GameObject PowerUpPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = powerUpPrefab) == null) {
                prefab = powerUpPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.PowerUpPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Resources paths are relative to a Resources folder and written without a file extension, so
    /// the GameStrings value must follow that form.
    /// </summary>
    public static UnityEngine.GameObject ScoreBarPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = scoreBarPrefab) == null) {
                prefab = scoreBarPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ScoreBarPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Cached separately from EnemyBulletPrefab and BossBulletPrefab; each bullet getter loads its
    /// own path into its own field.
    /// </summary>
    public static UnityEngine.GameObject PlayerBulletPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = playerBulletPrefab) == null) {
                prefab = playerBulletPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.PlayerBulletPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Backed by the private explosionPrefab field and its own path. ExplosionEffectPrefab uses a
    /// different field and path, so the two caches are distinct.
    /// </summary>
    public static UnityEngine.GameObject ExplosionPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = explosionPrefab) == null) {
                prefab = explosionPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ExplosionPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Resources.Load belongs to Unity's main-thread API, so the first, loading read of this getter
    /// has to happen on the main thread.
    /// </summary>
    public static UnityEngine.GameObject GamePadButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = gamePadButtonPrefab) == null) {
                prefab = gamePadButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.GamePadButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Nothing in this class releases the cache; the loaded prefab stays referenced until it is
    /// destroyed or unloaded elsewhere.
    /// </summary>
    public static UnityEngine.GameObject RocketTrailPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = rocketTrailPrefab) == null) {
                prefab = rocketTrailPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.RocketTrailPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The load is synchronous, so the first read waits until the asset is loaded; later reads cost
    /// one field check.
    /// </summary>
    public static UnityEngine.GameObject ShootingHelperPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = shootingHelperPrefab) == null) {
                prefab = shootingHelperPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ShootingHelperPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Loads from GameStrings.CirclingHelperTag, so that member's value must also be a valid
    /// Resources path; changing it changes what loads here.
    /// </summary>
    public static UnityEngine.GameObject CirclingHelperPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = circlingHelperPrefab) == null) {
                prefab = circlingHelperPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.CirclingHelperTag);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Caches into prefab19 and reads its path from GameStrings.P267, following the same load-once
    /// rule as the named getters.
    /// </summary>
    public static UnityEngine.GameObject P119 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab19) == null) {
                prefab = prefab19 = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.P267);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Pairs field prefab20 with GameStrings.P268. The cache is not keyed by path, so once a prefab
    /// is stored, a different P268 value would not change what is returned.
    /// </summary>
    public static UnityEngine.GameObject P120 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab20) == null) {
                prefab = prefab20 = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.P268);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Its path is GameStrings.BorderTag, so any edit to that member also changes which prefab
    /// loads here.
    /// </summary>
    public static UnityEngine.GameObject ScoreLabelPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = scoreLabelPrefab) == null) {
                prefab = scoreLabelPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.BorderTag);
            }
            return prefab;
        }
    }
    /// <summary>
    /// A null return is a normal result when the path matches no GameObject, so callers need to
    /// check it before use.
    /// </summary>
    public static UnityEngine.GameObject RunnerPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = runnerPrefab) == null) {
                prefab = runnerPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.RunnerPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The local variable carries the loaded value out, so the getter returns what was just loaded
    /// without reading the field again.
    /// </summary>
    public static UnityEngine.GameObject BossBulletPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = bossBulletPrefab) == null) {
                prefab = bossBulletPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.BossBulletPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Separate from both ExplosionPrefab and ExplosionEffectPrefab; each of these getters keeps
    /// its own cache.
    /// </summary>
    public static UnityEngine.GameObject RocketExplosionPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = rocketExplosionPrefab) == null) {
                prefab = rocketExplosionPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.RocketExplosionPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Each getter here is independent: reading RocketPrefab does not load RocketTrailPrefab or any
    /// other resource.
    /// </summary>
    public static UnityEngine.GameObject RocketPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = rocketPrefab) == null) {
                prefab = rocketPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.RocketPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// While the cache holds the prefab, any change made to it, such as an added component, reaches
    /// every object cloned from it afterwards.
    /// </summary>
    public static UnityEngine.GameObject LivesZombiePrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = livesZombiePrefab) == null) {
                prefab = livesZombiePrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.LivesZombiePrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Whether this prefab loads depends only on the value of GameStrings.EnemyBulletPrefabPath at
    /// the time of the first successful read.
    /// </summary>
    public static UnityEngine.GameObject EnemyBulletPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = enemyBulletPrefab) == null) {
                prefab = enemyBulletPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.EnemyBulletPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Like the other private caches, helperTrailPrefab is set only by this getter, so its value
    /// always comes from this getter's own path.
    /// </summary>
    public static UnityEngine.GameObject HelperTrailPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = helperTrailPrefab) == null) {
                prefab = helperTrailPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.HelperTrailPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// OpenButtonPrefab and OpenButton1Prefab use separate fields and separate GameStrings paths,
    /// so each loads on its own first read.
    /// </summary>
    public static UnityEngine.GameObject OpenButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = openButtonPrefab) == null) {
                prefab = openButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.OpenButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Reading the property when its asset is absent from every Resources folder returns null
    /// without throwing.
    /// </summary>
    public static UnityEngine.GameObject PlayButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = playButtonPrefab) == null) {
                prefab = playButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.PlayButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Cached in openButton1Prefab; a failed load here leaves OpenButtonPrefab unaffected, since
    /// neither getter touches the other's field.
    /// </summary>
    public static UnityEngine.GameObject OpenButton1Prefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = openButton1Prefab) == null) {
                prefab = openButton1Prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.OpenButton1PrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Distinct from GameOverScoresButtonPrefab, which takes its path from StringTable instead of
    /// GameStrings and has its own cache.
    /// </summary>
    public static UnityEngine.GameObject ScoresButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = scoresButtonPrefab) == null) {
                prefab = scoresButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ScoresButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The four emitter getters follow one pattern, each pairing emitterNPrefab with
    /// EmitterNPrefabPath for N from 1 to 4.
    /// </summary>
    public static UnityEngine.GameObject Emitter1Prefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = emitter1Prefab) == null) {
                prefab = emitter1Prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.Emitter1PrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// One emitter can be cached while the others are still null; reading one never loads its
    /// siblings.
    /// </summary>
    public static UnityEngine.GameObject Emitter2Prefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = emitter2Prefab) == null) {
                prefab = emitter2Prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.Emitter2PrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// If Emitter3PrefabPath names nothing, this getter retries Resources.Load on every read, since
    /// the null result never fills the cache.
    /// </summary>
    public static UnityEngine.GameObject Emitter3Prefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = emitter3Prefab) == null) {
                prefab = emitter3Prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.Emitter3PrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// After the first success the object comes straight from the cache, so repeated reads cost one
    /// comparison each.
    /// </summary>
    public static UnityEngine.GameObject Emitter4Prefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = emitter4Prefab) == null) {
                prefab = emitter4Prefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.Emitter4PrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The left and right panels load independently, so each may succeed or fail separately.
    /// </summary>
    public static UnityEngine.GameObject GameOverPanelLeftPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = gameOverPanelLeftPrefab) == null) {
                prefab = gameOverPanelLeftPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.GameOverPanelLeftPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Cached in gameOverPanelRightPrefab, apart from GameOverPanelPrefab, which loads from
    /// GameStrings.GameOverPanelTag instead.
    /// </summary>
    public static UnityEngine.GameObject GameOverPanelRightPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = gameOverPanelRightPrefab) == null) {
                prefab = gameOverPanelRightPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.GameOverPanelRightPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Has no shared storage with MessageRowPrefab, which resolves its path through StringTable;
    /// the two caches fill independently.
    /// </summary>
    public static UnityEngine.GameObject MessageTextPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = messageTextPrefab) == null) {
                prefab = messageTextPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.MessageTextPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Loads from GameStrings.GameOverPanelTag, so that member's value serves here as a Resources
    /// path.
    /// </summary>
    public static UnityEngine.GameObject GameOverPanelPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = gameOverPanelPrefab) == null) {
                prefab = gameOverPanelPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.GameOverPanelTag);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Outside code can preload or replace CachedRingShotPrefab, and this getter then returns
    /// whatever non-null value is stored.
    /// </summary>
    public static UnityEngine.GameObject RingShotPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedRingShotPrefab) == null) {
                prefab = CachedRingShotPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.RingShotPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Setting CachedHelperShotPrefab to null from outside makes the next read here call
    /// Resources.Load again.
    /// </summary>
    public static UnityEngine.GameObject HelperShotPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedHelperShotPrefab) == null) {
                prefab = CachedHelperShotPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.HelperShotPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The path is GameStrings.PlayerTag. Because CachedPlayerPrefab is public, an assigned prefab
    /// takes precedence over that path until it is cleared or destroyed.
    /// </summary>
    public static UnityEngine.GameObject PlayerPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPlayerPrefab) == null) {
                prefab = CachedPlayerPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.PlayerTag);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Uses the public CachedPrefab44 and GameStrings.P330; a value assigned to the field from
    /// outside is returned without any load.
    /// </summary>
    public static UnityEngine.GameObject P144 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab44) == null) {
                prefab = CachedPrefab44 = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.P330);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The path comes from GameStrings.ZombieLauncherTag. Because the cache is public, the returned
    /// value is not necessarily the asset at that path.
    /// </summary>
    public static UnityEngine.GameObject ZombieLauncherPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedZombieLauncherPrefab) == null) {
                prefab = CachedZombieLauncherPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ZombieLauncherTag);
            }
            return prefab;
        }
    }
    /// <summary>
    /// ExplosionEffectRegistration configures ExplosionAnimation on the object returned here, so
    /// clones made afterwards from this cached prefab carry those settings. Its cache is
    /// CachedExplosionPrefab, not the explosionPrefab used by ExplosionPrefab.
    /// </summary>
    public static UnityEngine.GameObject ExplosionEffectPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedExplosionPrefab) == null) {
                prefab = CachedExplosionPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ExplosionEffectPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Any code that assigns CachedGameManagerPrefab before the first read makes this getter skip
    /// Resources.Load for as long as the field stays non-null.
    /// </summary>
    public static UnityEngine.GameObject GameManagerPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedGameManagerPrefab) == null) {
                prefab = CachedGameManagerPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.GameManagerPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Because CachedDrawerWrapperPrefab is public, code can read it directly, but it sees null
    /// until this getter has run.
    /// </summary>
    public static UnityEngine.GameObject DrawerWrapperPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedDrawerWrapperPrefab) == null) {
                prefab = CachedDrawerWrapperPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.DrawerWrapperPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Reading CachedSoundButtonPrefab directly skips the lazy load; only this property triggers
    /// it.
    /// </summary>
    public static UnityEngine.GameObject SoundButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedSoundButtonPrefab) == null) {
                prefab = CachedSoundButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.SoundButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The path member is GameStrings.MouthTrigger, without a Path or Tag suffix; the getter treats
    /// it as a Resources path like the rest.
    /// </summary>
    public static UnityEngine.GameObject MouthTriggerPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedMouthTriggerPrefab) == null) {
                prefab = CachedMouthTriggerPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.MouthTrigger);
            }
            return prefab;
        }
    }
    /// <summary>
    /// After a successful load, the public field and this property return the same object; before
    /// that, the field is null.
    /// </summary>
    public static UnityEngine.GameObject MenuButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedMenuButtonPrefab) == null) {
                prefab = CachedMenuButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.MenuButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// PoolSetupRegistration reads this and adds a PoolSetup component when the prefab lacks one,
    /// so later clones of the cached prefab carry it.
    /// </summary>
    public static UnityEngine.GameObject PoolHostPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPoolHostPrefab) == null) {
                prefab = CachedPoolHostPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.PoolHostPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Back to a private cache: helpButtonPrefab is set only by this getter, so no outside
    /// assignment can replace the loaded prefab.
    /// </summary>
    public static UnityEngine.GameObject HelpButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = helpButtonPrefab) == null) {
                prefab = helpButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.HelpButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// If the path fails to load, the null is returned as is; nothing here logs or throws.
    /// </summary>
    public static UnityEngine.GameObject PlayAgainButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = playAgainButtonPrefab) == null) {
                prefab = playAgainButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.PlayAgainButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Uses entry 179 with false as the second argument; the cached prefab is kept even if that
    /// table entry later changes.
    /// </summary>
    public static UnityEngine.GameObject GameOverScoresButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = gameOverScoresButtonPrefab) == null) {
                // The path comes from a call rather than a GameStrings constant. The call runs only on
                // the first load or after the cache has been cleared.
                prefab = gameOverScoresButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(179, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Its GameStrings member is read only on loading calls, so it is not consulted again while the
    /// cache holds a prefab.
    /// </summary>
    public static UnityEngine.GameObject WaybackMachineButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = waybackMachineButtonPrefab) == null) {
                prefab = waybackMachineButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.WaybackMachineButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The path comes from GameStrings.ScreenTrigger; one load serves every caller for as long as
    /// the prefab remains alive.
    /// </summary>
    public static UnityEngine.GameObject ScreenTriggerPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = screenTriggerPrefab) == null) {
                prefab = screenTriggerPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ScreenTrigger);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Separate cache from AchievementsMenuPrefab, which uses StringTable entry 180 rather than a
    /// GameStrings member.
    /// </summary>
    public static UnityEngine.GameObject AchievementsButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = achievementsButtonPrefab) == null) {
                prefab = achievementsButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.AchievementsButtonPrefabPath);
            }
            return prefab;
        }
    }
    /// <summary>
    /// The path is StringTable entry 177. StringTable.Instance is touched only while the cache is
    /// null, so after the first success the table is not consulted.
    /// </summary>
    public static UnityEngine.GameObject MoverTrailPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = moverTrailPrefab) == null) {
                prefab = moverTrailPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(177, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Loads from GameStrings.ScoreBoardName, so that member's value serves here as a Resources
    /// path.
    /// </summary>
    public static UnityEngine.GameObject ScoresMenuPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = scoresMenuPrefab) == null) {
                prefab = scoresMenuPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(GameStrings.ScoreBoardName);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 157 gives the path. The cache is not keyed by it, so a later change to that entry does
    /// not swap the stored prefab.
    /// </summary>
    public static UnityEngine.GameObject ScoreRowPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = scoreRowPrefab) == null) {
                prefab = scoreRowPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(157, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 178 gives the path. If the table lookup throws, nothing is cached and the exception
    /// reaches the caller.
    /// </summary>
    public static UnityEngine.GameObject MessageRowPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = messageRowPrefab) == null) {
                prefab = messageRowPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(178, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 162, passed with false like every other StringTable lookup in this class; a failed
    /// load repeats both the lookup and the load on each read.
    /// </summary>
    public static UnityEngine.GameObject SettingsButtonPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = settingsButtonPrefab) == null) {
                prefab = settingsButtonPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(162, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 161. This loads separately from SettingsButtonPrefab, so either one can load while the
    /// other fails.
    /// </summary>
    public static UnityEngine.GameObject SettingsMenuPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = settingsMenuPrefab) == null) {
                prefab = settingsMenuPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(161, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 163. The first read performs a table lookup plus Resources.Load; each later read only
    /// checks the cache.
    /// </summary>
    public static UnityEngine.GameObject PlayerDefinitionMenuPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = playerDefinitionMenuPrefab) == null) {
                prefab = playerDefinitionMenuPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(163, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Caches into prefab66 using StringTable entry 164 and follows the same load-once rule as the
    /// getters around it.
    /// </summary>
    public static UnityEngine.GameObject P166 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab66) == null) {
                prefab = prefab66 = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(164, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 180. A destroyed cached menu prefab compares equal to null under Unity's ==, so the
    /// next read loads it again.
    /// </summary>
    public static UnityEngine.GameObject AchievementsMenuPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = achievementsMenuPrefab) == null) {
                prefab = achievementsMenuPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(180, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// This getter and the three after it drop the Prefab suffix but load through Resources like
    /// the others; entry 47 gives this one's path.
    /// </summary>
    public static UnityEngine.GameObject ObjectDestroy {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = objectDestroy) == null) {
                prefab = objectDestroy = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(47, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 48. The result is a loaded asset, so every caller gets the same object, which is not
    /// tied to any scene.
    /// </summary>
    public static UnityEngine.GameObject Opponents {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = opponents) == null) {
                prefab = opponents = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(48, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 129. Like every getter here it may return null, and the cache holds only once a load
    /// succeeds.
    /// </summary>
    public static UnityEngine.GameObject MenuEvent {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = menuEvent) == null) {
                prefab = menuEvent = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(129, false));
            }
            return prefab;
        }
    }
    /// <summary>
    /// Entry 130. The cache in hpPrefab is private, so only this getter can fill it.
    /// </summary>
    public static UnityEngine.GameObject HpPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = hpPrefab) == null) {
                prefab = hpPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(StringTable.Instance.GetEntry(130, false));
            }
            return prefab;
        }
    }
}
