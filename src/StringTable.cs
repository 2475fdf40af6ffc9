/// <summary>
/// The string table behind GameStrings. It holds no texts: GetEntry gives every index its own stable key.
/// </summary>
public class StringTable {
    public static StringTable Instance { get; } = new StringTable();

    public string GetEntry(int index, bool flag) {
        return "s" + index;
    }
}
