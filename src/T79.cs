using System;

/// <summary>
/// Names of interface objects looked up by name, plus display texts. Renaming a scene object
/// requires changing the matching entry here, or the lookup finds nothing.
/// </summary>
public class T79 {
    public static string F335 = Decode("R3VpX2Jt");
    /// <summary>
    /// These three come from a separate text table by index rather than from an encoded literal, so
    /// changing the indices changes which text is used.
    /// </summary>
    public static string F336 = T145.P240.M278(164, false);
    public static string F337 = T145.P240.M278(161, false);
    public static string F338 = T145.P240.M278(163, false);
    public static string F339 = Decode("RXVmSW5wdXQ=");
    public static string F340 = Decode("RXVmQ2xvc2VCdXR0b24=");

    public static string F341 = Decode("T3B0Q2xvc2VCdG4=");
    public static string F342 = Decode("T3B0U291bmQ=");
    public static string F343 = Decode("U09VTkQgOiB7MH0=");

    public static string F344 = Decode("T3B0UGxheWVyTmFtZUlucHV0");
    public static string F345 = Decode("T0ZG");
    public static string F346 = Decode("T04=");
    public static string F347 = Decode("RW50ZXIgVXNlcm5hbWUuLi4=");

    public static string F348 = Decode("T3B0SG93VG9QbGF5");

    public static string F349 = Decode("SHNsVHlwZVBhbmVs");
    public static string F350 = Decode("dXNlci1pZA==");
    public static string F351 = Decode("SHNsVHlwZU1vbnRo");
    public static string F352 = Decode("SHNsVHlwZVRvZGF5");
    public static string F353 = Decode("SHNsVHlwZUFsbFRpbWU=");
    public static string F354 = Decode("SHNsVHlwZUJ1dHRvbg==");
    public static string F355 = Decode("SHNsSGVhZGVy");
    public static string F356 = Decode("SHNsU2Nyb2xsQXJl");
    public static string F357 = Decode("RXJyb3IgOig=");
    public static string F358 = Decode("Tm8gaW50ZXJuZXQgY29ubmVjdGlvbg==");
    public static string F359 = Decode("TG9hZGluZyAuLi4=");
    public static string F360 = Decode("TlI=");
    public static string F361 = Decode("U0NPUkU=");
    public static string F362 = Decode("UExBWUVS");
    public static string F363 = Decode("REFURQ==");
    public static string F364 = Decode("QUxMIFRJTUU=");
    public static string F365 = Decode("TU9OVEg=");
    public static string F366 = Decode("VE9EQVk=");
    public static string F367 = Decode("SHNsU2Nyb2xsQXJlYQ==");

    public static string F368 = Decode("QWNoaWV2ZW1lbnRUYWI=");
    public static string F369 = Decode("QWNoQ2xvc2VCdXR0b24=");
    public static string F370 = Decode("QWNoQ29udGVudFBhbmVs");
    public static string F371 = Decode("QWNoQWNoaXZlbWVudENvbA==");
    public static string F372 = Decode("QWNoU2Nyb2xsQXJlYQ==");
    public static string F373 = Decode("QWNoSGVhZGVy");
    public static string F374 = Decode("QWNoU3RhdHM=");
    public static string F375 = Decode("QWNoaWV2ZW1lbnROb3RpZmljYXRpb24=");
    public static string F376 = Decode("QWNoTm90SGVhZGVy");
    public static string F377 = Decode("QWNoTm90SW1hZ2U=");
    public static string F378 = Decode("QWNoTm90SW1hZ2Uy");
    public static string F379 = Decode("QWNoTm90VGV4dA==");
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
