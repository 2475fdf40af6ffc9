using System;

/// <summary>
/// Names of interface objects looked up by name, plus display texts. Renaming a scene object
/// requires changing the matching entry here, or the lookup finds nothing.
/// </summary>
public class MenuStrings {
    public static string F335 = Decode("R3VpX2Jt");
    /// <summary>
    /// These three come from a separate text table by index rather than from an encoded literal, so
    /// changing the indices changes which text is used.
    /// </summary>
    public static string ScoresMenuName = StringTable.Instance.GetEntry(164, false);
    public static string SettingsMenuName = StringTable.Instance.GetEntry(161, false);
    public static string PlayerDefinitionMenuName = StringTable.Instance.GetEntry(163, false);
    public static string PlayerDefinitionInputName = Decode("RXVmSW5wdXQ=");
    public static string PlayerDefinitionEnterButtonName = Decode("RXVmQ2xvc2VCdXR0b24=");

    public static string SettingsBackButtonName = Decode("T3B0Q2xvc2VCdG4=");
    public static string SettingsSoundButtonName = Decode("T3B0U291bmQ=");
    public static string SoundLabelFormat = Decode("U09VTkQgOiB7MH0=");

    public static string SettingsNameInputName = Decode("T3B0UGxheWVyTmFtZUlucHV0");
    public static string SoundOffText = Decode("T0ZG");
    public static string SoundOnText = Decode("T04=");
    public static string NamePlaceholderText = Decode("RW50ZXIgVXNlcm5hbWUuLi4=");

    public static string ChangeNameButtonName = Decode("T3B0SG93VG9QbGF5");

    public static string ScoreTypeMenuName = Decode("SHNsVHlwZVBhbmVs");
    public static string ScoreBoardUserId = Decode("dXNlci1pZA==");
    public static string MonthlyButtonName = Decode("SHNsVHlwZU1vbnRo");
    public static string DailyButtonName = Decode("SHNsVHlwZVRvZGF5");
    public static string AllTimeButtonName = Decode("SHNsVHlwZUFsbFRpbWU=");
    public static string ScoreTypeButtonName = Decode("SHNsVHlwZUJ1dHRvbg==");
    public static string F355 = Decode("SHNsSGVhZGVy");
    public static string F356 = Decode("SHNsU2Nyb2xsQXJl");
    public static string LoadErrorText = Decode("RXJyb3IgOig=");
    public static string ConnectErrorText = Decode("Tm8gaW50ZXJuZXQgY29ubmVjdGlvbg==");
    public static string LoadingText = Decode("TG9hZGluZyAuLi4=");
    public static string RankHeaderText = Decode("TlI=");
    public static string ScoreHeaderText = Decode("U0NPUkU=");
    public static string UsernameHeaderText = Decode("UExBWUVS");
    public static string DateHeaderText = Decode("REFURQ==");
    public static string AllTimeText = Decode("QUxMIFRJTUU=");
    public static string MonthlyText = Decode("TU9OVEg=");
    public static string DailyText = Decode("VE9EQVk=");
    public static string F367 = Decode("SHNsU2Nyb2xsQXJlYQ==");

    public static string AchievementsMenuName = Decode("QWNoaWV2ZW1lbnRUYWI=");
    public static string AchievementsCloseButtonName = Decode("QWNoQ2xvc2VCdXR0b24=");
    public static string AchievementsListName = Decode("QWNoQ29udGVudFBhbmVs");
    public static string AchievementRowPath = Decode("QWNoQWNoaXZlbWVudENvbA==");
    public static string F372 = Decode("QWNoU2Nyb2xsQXJlYQ==");
    public static string F373 = Decode("QWNoSGVhZGVy");
    public static string AchievementsCountName = Decode("QWNoU3RhdHM=");
    public static string AchievementPopUpPath = Decode("QWNoaWV2ZW1lbnROb3RpZmljYXRpb24=");
    public static string PopUpTitleName = Decode("QWNoTm90SGVhZGVy");
    public static string PopUpIconHolderName = Decode("QWNoTm90SW1hZ2U=");
    public static string PopUpIconName = Decode("QWNoTm90SW1hZ2Uy");
    public static string PopUpDescriptionName = Decode("QWNoTm90VGV4dA==");
    public static string F380 = Decode("QWNoTm90Qmc=");

    /// <summary>
    /// Turns a Base64 literal into a UTF-8 string. A malformed literal throws FormatException while
    /// the static fields initialize, which makes the whole type unusable.
    /// </summary>
    private static string Decode(string v) {
        var bytes = Convert.FromBase64String(v);
        return System.Text.Encoding.UTF8.GetString(bytes);
    }
}
