/// <summary>
/// Keeps an array of clones of one prefab and hands them out through Spawn. The clones are made
/// inactive at the origin and optionally parented. Spawn moves and reactivates the first inactive
/// one, so deactivating an object returns it to the pool. When none is free, an expandable pool
/// clones a new active object into an overflow list. Once that list reaches the merge threshold, it
/// is appended to the array and the prefab name is logged. A non-expandable pool returns null
/// instead. DeactivateAll switches off everything in the array.
/// </summary>
public class ObjectPool {
    private bool isInitialized;
    private UnityEngine.GameObject prefab;
    private UnityEngine.GameObject[] pooledObjects;
    private System.Collections.Generic.List<UnityEngine.GameObject> overflowObjects;
    private int poolSize;
    private int mergeThreshold;
    private bool isExpandable;
    public ObjectPool(UnityEngine.GameObject prefab, int poolSize, bool expandable = true, string parent = "") {
        this.prefab = prefab;
        this.poolSize = poolSize;
        // Integer quarter of the starting size, fixed for the pool's life. A size of 100 gives 25,
        // and sizes under 4 give 0, so each extra clone merges at once.
        mergeThreshold = this.poolSize / 4;
        UnityEngine.Vector3 spawnPosition;
        spawnPosition = default(UnityEngine.Vector3);
        UnityEngine.Transform parentTransform = null;
        if (!string.IsNullOrEmpty(parent)) {
            // GameObject.Find only finds active objects and its result is dereferenced directly,
            // so a given parent name must match an active object.
            parentTransform = UnityEngine.GameObject.Find(parent).transform;
        }
        pooledObjects = new UnityEngine.GameObject[this.poolSize];
        overflowObjects = new System.Collections.Generic.List<UnityEngine.GameObject>();
        for (int i = 0; i < this.poolSize; i++) {
            UnityEngine.GameObject instance = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.prefab, spawnPosition, UnityEngine.Quaternion.identity);
            instance.SetActive(false);
            pooledObjects[i] = instance;
            if (parentTransform != null) {
                instance.transform.parent = parentTransform;
            }
        }
        isExpandable = expandable;
        isInitialized = true;
    }
    public UnityEngine.GameObject[] PooledObjects {
        get {
            return pooledObjects;
        }
    }
    public System.Collections.Generic.List<UnityEngine.GameObject> OverflowObjects {
        get {
            return overflowObjects;
        }
    }
    public UnityEngine.GameObject Spawn(UnityEngine.Vector3 position, UnityEngine.Quaternion rotation) {
        // Overflow clones are not scanned here; they are reused only after a merge has moved them
        // into this array.
        for (int i = 0; i < pooledObjects.Length; i++) {
            UnityEngine.GameObject pooled = pooledObjects[i];
            if (pooled != null && !pooled.activeSelf) {
                pooled.transform.position = position;
                pooled.transform.rotation = rotation;
                pooled.SetActive(true);
                return pooled;
            }
        }
        if (isExpandable) {
            UnityEngine.GameObject created = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab, position, rotation);
            overflowObjects.Add(created);
            if (overflowObjects.Count >= mergeThreshold) {
                System.Collections.Generic.List<UnityEngine.GameObject> merged = System.Linq.Enumerable.ToList(pooledObjects);
                merged.AddRange(overflowObjects);
                pooledObjects = merged.ToArray();
                overflowObjects.Clear();
                UnityEngine.Debug.Log(prefab.name);
            }
            return created;
        }
        return null;
    }
    public void DeactivateAll() {
        for (int i = 0; i < pooledObjects.Length; i++) {
            // Entries whose objects were destroyed compare equal to null and are skipped, as in Spawn.
            if (pooledObjects[i] != null) {
                pooledObjects[i].SetActive(false);
            }
        }
    }
    public bool IsInitialized() {
        return isInitialized;
    }
}
