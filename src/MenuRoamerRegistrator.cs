using UnityEngine;

public class MenuRoamerRegistrator : Registrator
{
    public override void Registrate()
    {
        // Attaches or reuses a MenuRoamer on both loaded prefabs and sets their speed to 0.5.
        GameObject[] objects = new GameObject[] { Resources.Load<GameObject>(GameStrings.MenuRoamer2PrefabPath), Resources.Load<GameObject>(GameStrings.MenuRoamerPrefabPath) };
        foreach (GameObject obj in objects)
        {
            MenuRoamer script = obj.GetComponent<MenuRoamer>();
            if (script == null)
            {
                script = obj.AddComponent<MenuRoamer>();
            }
            script.BaseSpeed = 0.5f;
        }
    }
}
