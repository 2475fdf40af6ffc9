/// <summary>
/// Contract for objects with a read-write position and speed, plus separate settable moving and
/// enabled flags.
/// </summary>
public interface IMovable {
    UnityEngine.Vector3 Position {
        get;
        set;
    }
    float Speed {
        get;
        set;
    }
    bool IsMoving {
        get;
        set;
    }
    bool IsEnabled {
        get;
        set;
    }
}
