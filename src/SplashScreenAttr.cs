using UnityEngine;

/// <summary>
/// Marks the menu event object; SplashScreen adds it and nothing reads it.
/// </summary>
public class SplashScreenAttr : MonoBehaviour
{
}
