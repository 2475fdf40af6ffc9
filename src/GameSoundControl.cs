/*
 * Makes sure the sound button prefab carries a GameSoundControlAttr, adding one only when the
 * prefab has none, so repeated registration does not stack components.
 */
using System.Security.Cryptography;
using UnityEngine;

public class GameSoundControl : Registrator
{
    public GameSoundControl() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = PrefabResources.SoundButtonPrefab;
        var com = resourceObj.GetComponent<GameSoundControlAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<GameSoundControlAttr>();
        }
    }
}
