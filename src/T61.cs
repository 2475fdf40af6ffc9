using UnityEngine;

public class T61 : Registrator
{
    public override void Registrate()
    {
        // Attaches or reuses a T62 on both loaded prefabs and sets their speed to 0.5.
        GameObject[] objects = new GameObject[] { Resources.Load<GameObject>(T146.P253), Resources.Load<GameObject>(T146.P252) };
        foreach (GameObject obj in objects)
        {
            T62 script = obj.GetComponent<T62>();
            if (script == null)
            {
                script = obj.AddComponent<T62>();
            }
            script.F209 = 0.5f;
        }
    }
}
