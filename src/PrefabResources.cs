/// <summary>
/// Lazily loads prefabs from Resources and keeps each one in a static field, so later reads return
/// the same asset without loading again. Resources.Load must run on the Unity main thread, so read
/// these only from there.
/// </summary>
public class T99 {
    private static UnityEngine.GameObject bgtPrefab;
    private static UnityEngine.GameObject prefab02;
    private static UnityEngine.GameObject prefab03;
    private static UnityEngine.GameObject prefab04;
    private static UnityEngine.GameObject prefab05;
    private static UnityEngine.GameObject prefab06;
    private static UnityEngine.GameObject prefab07;
    private static UnityEngine.GameObject pooledPrefab;
    private static UnityEngine.GameObject prefab09;
    private static UnityEngine.GameObject prefab10;
    private static UnityEngine.GameObject prefab11;
    private static UnityEngine.GameObject prefab12;
    private static UnityEngine.GameObject prefab13;
    private static UnityEngine.GameObject prefab14;
    private static UnityEngine.GameObject prefab15;
    private static UnityEngine.GameObject prefab16;
    private static UnityEngine.GameObject prefab17;
    private static UnityEngine.GameObject prefab18;
    private static UnityEngine.GameObject prefab19;
    private static UnityEngine.GameObject prefab20;
    private static UnityEngine.GameObject prefab21;
    private static UnityEngine.GameObject prefab22;
    private static UnityEngine.GameObject prefab23;
    private static UnityEngine.GameObject prefab24;
    private static UnityEngine.GameObject prefab25;
    private static UnityEngine.GameObject prefab26;
    private static UnityEngine.GameObject prefab27;
    private static UnityEngine.GameObject prefab28;
    private static UnityEngine.GameObject prefab29;
    private static UnityEngine.GameObject prefab30;
    private static UnityEngine.GameObject prefab31;
    private static UnityEngine.GameObject prefab32;
    private static UnityEngine.GameObject prefab33;
    private static UnityEngine.GameObject prefab34;
    private static UnityEngine.GameObject prefab35;
    private static UnityEngine.GameObject prefab36;
    private static UnityEngine.GameObject prefab37;
    private static UnityEngine.GameObject prefab38;
    private static UnityEngine.GameObject prefab39;
    private static UnityEngine.GameObject prefab40;
    /// <summary>
    /// These caches are public. Assigning one replaces what its property returns, and setting it to
    /// null makes the next read load again.
    /// </summary>
    public static UnityEngine.GameObject CachedPrefab41;
    public static UnityEngine.GameObject CachedPrefab42;
    public static UnityEngine.GameObject CachedPrefab43;
    public static UnityEngine.GameObject CachedPrefab44;
    public static UnityEngine.GameObject CachedPrefab45;
    public static UnityEngine.GameObject CachedExplosionPrefab;
    public static UnityEngine.GameObject CachedPrefab47;
    public static UnityEngine.GameObject CachedPrefab48;
    public static UnityEngine.GameObject CachedPrefab49;
    public static UnityEngine.GameObject CachedPrefab50;
    public static UnityEngine.GameObject CachedPrefab51;
    public static UnityEngine.GameObject CachedPoolHostPrefab;
    private static UnityEngine.GameObject prefab53;
    private static UnityEngine.GameObject prefab54;
    private static UnityEngine.GameObject prefab55;
    private static UnityEngine.GameObject prefab56;
    private static UnityEngine.GameObject prefab57;
    private static UnityEngine.GameObject prefab58;
    private static UnityEngine.GameObject prefab59;
    private static UnityEngine.GameObject prefab60;
    private static UnityEngine.GameObject prefab61;
    private static UnityEngine.GameObject prefab62;
    private static UnityEngine.GameObject prefab63;
    private static UnityEngine.GameObject prefab64;
    private static UnityEngine.GameObject prefab65;
    private static UnityEngine.GameObject prefab66;
    private static UnityEngine.GameObject prefab67;
    private static UnityEngine.GameObject objectDestroy;
    private static UnityEngine.GameObject opponents;
    private static UnityEngine.GameObject menuEvent;
    private static UnityEngine.GameObject hpPrefab;
    public T99() {
    }
    public static UnityEngine.GameObject P101 {
        get {
            UnityEngine.GameObject prefab;
            // Unity's == treats a destroyed object as null, so a destroyed cached asset is loaded
            // again on the next read rather than returned.
            if ((prefab = bgtPrefab) == null) {
                // Resources.Load returns null when no asset under a Resources folder has this
                // path. Nothing usable is then cached, so every read retries the load.
                prefab = bgtPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>("Bgt");
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P102 {
        get {
            UnityEngine.GameObject prefab;
            // Each property has its own backing field, so clearing one cache never forces another
            // property to reload.
            if ((prefab = prefab02) == null) {
                prefab = prefab02 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P250);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P103 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab03) == null) {
                prefab = prefab03 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P251);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P104 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab04) == null) {
                prefab = prefab04 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P252);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P105 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab05) == null) {
                prefab = prefab05 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P253);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P106 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab06) == null) {
                prefab = prefab06 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P254);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P107 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab07) == null) {
                prefab = prefab07 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P255);
            }
            return prefab;
        }
    }
    /// <summary>
    /// PoolSetup instantiates 100 copies of this asset, so changes made to the asset reach all of
    /// them.
    /// </summary>
    public static UnityEngine.GameObject P108 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = pooledPrefab) == null) {
                prefab = pooledPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P256);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P109 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab09) == null) {
                prefab = prefab09 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P257);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P110 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab10) == null) {
                prefab = prefab10 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P258);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P111 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab11) == null) {
                prefab = prefab11 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P259);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P112 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab12) == null) {
                prefab = prefab12 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P260);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P113 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab13) == null) {
                prefab = prefab13 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P261);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P114 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab14) == null) {
                prefab = prefab14 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P262);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P115 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab15) == null) {
                prefab = prefab15 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P263);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P116 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab16) == null) {
                prefab = prefab16 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P264);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P117 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab17) == null) {
                prefab = prefab17 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P265);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P118 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab18) == null) {
                prefab = prefab18 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P266);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P119 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab19) == null) {
                prefab = prefab19 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P267);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P120 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab20) == null) {
                prefab = prefab20 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P268);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P121 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab21) == null) {
                prefab = prefab21 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P269);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P122 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab22) == null) {
                prefab = prefab22 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P270);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P123 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab23) == null) {
                prefab = prefab23 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P271);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P124 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab24) == null) {
                prefab = prefab24 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P272);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P125 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab25) == null) {
                prefab = prefab25 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P273);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P126 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab26) == null) {
                prefab = prefab26 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P274);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P127 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab27) == null) {
                prefab = prefab27 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P275);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P128 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab28) == null) {
                prefab = prefab28 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P276);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P129 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab29) == null) {
                prefab = prefab29 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P277);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P130 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab30) == null) {
                prefab = prefab30 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P278);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P131 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab31) == null) {
                prefab = prefab31 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P279);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P132 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab32) == null) {
                prefab = prefab32 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P280);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P133 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab33) == null) {
                prefab = prefab33 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P281);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P134 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab34) == null) {
                prefab = prefab34 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P282);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P135 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab35) == null) {
                prefab = prefab35 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P283);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P136 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab36) == null) {
                prefab = prefab36 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P284);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P137 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab37) == null) {
                prefab = prefab37 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P288);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P138 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab38) == null) {
                prefab = prefab38 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P289);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P139 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab39) == null) {
                prefab = prefab39 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P307);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P140 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab40) == null) {
                prefab = prefab40 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P319);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P141 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab41) == null) {
                prefab = CachedPrefab41 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P328);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P142 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab42) == null) {
                prefab = CachedPrefab42 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P329);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P143 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab43) == null) {
                prefab = CachedPrefab43 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P308);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P144 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab44) == null) {
                prefab = CachedPrefab44 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P330);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P145 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab45) == null) {
                prefab = CachedPrefab45 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P331);
            }
            return prefab;
        }
    }
    /// <summary>
    /// Returns the shared asset. ExplosionEffectRegistration adds and configures components on it,
    /// which affects every instance created from it later.
    /// </summary>
    public static UnityEngine.GameObject P146 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedExplosionPrefab) == null) {
                prefab = CachedExplosionPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P341);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P147 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab47) == null) {
                prefab = CachedPrefab47 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P342);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P148 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab48) == null) {
                prefab = CachedPrefab48 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P344);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P149 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab49) == null) {
                prefab = CachedPrefab49 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P348);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P150 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab50) == null) {
                prefab = CachedPrefab50 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P349);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P151 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPrefab51) == null) {
                prefab = CachedPrefab51 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P370);
            }
            return prefab;
        }
    }
    /// <summary>
    /// PoolSetupRegistration adds PoolSetup to this asset, so every instance made from it creates
    /// its own 100-object pool on start.
    /// </summary>
    public static UnityEngine.GameObject P152 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = CachedPoolHostPrefab) == null) {
                prefab = CachedPoolHostPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P371);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P153 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab53) == null) {
                prefab = prefab53 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P372);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P154 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab54) == null) {
                prefab = prefab54 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P346);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P155 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab55) == null) {
                // The path comes from a call rather than a T146 constant. The call runs only on
                // the first load or after the cache has been cleared.
                prefab = prefab55 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(179, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P156 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab56) == null) {
                prefab = prefab56 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P373);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P157 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab57) == null) {
                prefab = prefab57 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P246);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P158 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab58) == null) {
                prefab = prefab58 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P374);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P159 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab59) == null) {
                prefab = prefab59 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(177, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P160 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab60) == null) {
                prefab = prefab60 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T146.P375);
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P161 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab61) == null) {
                prefab = prefab61 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(157, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P162 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab62) == null) {
                prefab = prefab62 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(178, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P163 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab63) == null) {
                prefab = prefab63 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(162, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P164 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab64) == null) {
                prefab = prefab64 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(161, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P165 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab65) == null) {
                prefab = prefab65 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(163, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P166 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab66) == null) {
                prefab = prefab66 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(164, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject P167 {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = prefab67) == null) {
                prefab = prefab67 = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(180, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject ObjectDestroy {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = objectDestroy) == null) {
                prefab = objectDestroy = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(47, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject Opponents {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = opponents) == null) {
                prefab = opponents = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(48, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject MenuEvent {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = menuEvent) == null) {
                prefab = menuEvent = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(129, false));
            }
            return prefab;
        }
    }
    public static UnityEngine.GameObject HpPrefab {
        get {
            UnityEngine.GameObject prefab;
            if ((prefab = hpPrefab) == null) {
                prefab = hpPrefab = UnityEngine.Resources.Load<UnityEngine.GameObject>(T145.P240.M278(130, false));
            }
            return prefab;
        }
    }
}
