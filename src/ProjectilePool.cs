/// <summary>
/// This pool is always expandable, so M203 here never returns null.
/// </summary>
public class T94 : T93 {
    public T94(UnityEngine.GameObject prefab, int poolSize) : base(prefab, poolSize, true, string.Empty) {
    }
    public UnityEngine.GameObject M206(UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, T94.T95 sender) {
        UnityEngine.GameObject projectile = M203(position, rotation);
        if (sender == T94.T95.F482) {
            projectile.tag = T146.P304;
        } else if (sender == T94.T95.F484) {
            projectile.tag = T146.P347;
        }
        return projectile;
    }
    public enum T95 : int {
        F482 = 0,
        F483 = 1,
        F484 = 2,
    }
}
