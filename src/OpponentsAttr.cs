using UnityEngine;

/// <summary>
/// Marks the opponents object; Opponents adds it and nothing reads it.
/// </summary>
public class OpponentsAttr : MonoBehaviour
{
}
