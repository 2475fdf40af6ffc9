using UnityEngine;

public class T59 : Registrator
{
    /// <summary>
    /// Attaches or reuses a T60 on both objects and sets speed 0.5 and the two attack timings.
    /// </summary>
    public override void Registrate()
    {
        GameObject[] objects = new GameObject[] { T99.P102, T99.P103 };
        foreach (GameObject obj in objects)
        {
            T60 script = obj.GetComponent<T60>();
            if (script == null)
            {
                script = obj.AddComponent<T60>();
            }
            script.F198 = 0.5f;
            script.F202 = 40;
            script.F203 = 10;
        }
    }
}
