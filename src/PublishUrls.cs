/// <summary>
/// Holds three public mutable static host strings, two named deprecated.
/// </summary>
public class PublishUrls  {
    public static string DeprecatedSpuUploadUrl = "uploads.ungrounded.net";
    public static string DeprecatedSwfUploadUrl = "gamejolt.net";
    public static string NewPublishUrl = "gamejolt.com";
}
