/// <summary>
/// The string table behind T146. It holds no texts: M278 gives every index its own stable key.
/// </summary>
public class T145 {
    public static T145 P240 { get; } = new T145();

    public string M278(int index, bool flag) {
        return "s" + index;
    }
}
