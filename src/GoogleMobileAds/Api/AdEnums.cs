/*
 * Int-backed enums for ad position and gender; zero, their default, is Top and Unknown.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition : int {
        Top = 0,
        Bottom = 1,
    }
    public enum Gender : int {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
