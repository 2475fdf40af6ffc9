using UnityEngine;

public class T51
{
    public Vector3 F154;
    private GameObject tvGameObject;
    private T51.T52 currentFocusedControlSide;
    private float cameraMiddleX;
    public T51(GameObject prefab)
    {
        this.tvGameObject = (GameObject)GameObject.Instantiate(prefab, Vector3.forward, Quaternion.identity);

        this.M78();
        this.cameraMiddleX = Screen.width / 2f;
    }

    public bool P34 { get; private set; }

    public void M75(T51.T52 side)
    {
        this.currentFocusedControlSide = side;
    }

    public bool M76(float screenXPos)
    {
        switch (this.currentFocusedControlSide)
        {
            case T52.F158:
                return screenXPos < this.cameraMiddleX;
            case T52.F159:
                return screenXPos >= this.cameraMiddleX;
            default: return false;
        }
    }

    public void M77(Vector2 pos)
    {
        this.F154 = pos;
        this.P34 = true;
        this.tvGameObject.transform.position = pos;
        this.tvGameObject.transform.position = new Vector3(this.tvGameObject.transform.position.x, this.tvGameObject.transform.position.y, -5);
    }

    public void M78()
    {
        this.P34 = false;
        this.tvGameObject.transform.position = new Vector3(this.tvGameObject.transform.position.x, this.tvGameObject.transform.position.y, -20);
    }

    public enum T52
    {
        F158 = 0,
        F159 = 1,
    }
}
