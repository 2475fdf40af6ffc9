using UnityEngine;

public class MenuRoamerRegistrator : Registrator
{
    public override void Registrate()
    {
        // Attaches or reuses a MenuRoamer on both loaded prefabs and sets their speed to 0.5.
        GameObject[] objects = new GameObject[] { Resources.Load<GameObject>(T146.P253), Resources.Load<GameObject>(T146.P252) };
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
