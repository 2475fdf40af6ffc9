using UnityEngine;

public class T50
{

    private GameObject[] cameras;
    public static T50 P23 { get; private set; }
    public T50(UnityEngine.Camera camera)
    {
        this.mainCamera = camera;
        P23 = this;
    }

    /// <summary>
    /// -x coordinate
    /// </summary>
    /// 
    public float P24 { get; private set; }
    /// <summary>
    /// +x coordinate
    /// </summary>
    public float P25 { get; private set; }
    /// <summary>
    /// -y coordinate
    /// </summary>
    public float P26 { get; private set; }
    /// <summary>
    /// +y coordinate
    /// </summary>
    public float P27 { get; private set; }

    /// <summary>
    /// Distance beween left and right without signs
    /// </summary>
    public float P28
    {
        get
        {
            return this.LeftAbsolute + this.RightAbsolute;
        }
    }

    /// <summary>
    /// Distance beween up and down without signs
    /// </summary>
    public float Height
    {
        get
        {
            return this.UpAbsolute + this.DownAbsolute;
        }
    }

    /// <summary>
    /// Distance beween 0 and left without signs
    /// </summary>
    public float LeftAbsolute
    {
        get
        {
            return this.P24 >= 0 ? this.P24 : this.P24 * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and right without signs
    /// </summary>
    public float RightAbsolute
    {
        get
        {
            return this.P25 >= 0 ? this.P25 : this.P25 * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and up without signs
    /// </summary>
    public float UpAbsolute
    {
        get
        {
            return this.P26 >= 0 ? this.P26 : this.P26 * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and down without signs
    /// </summary>
    public float DownAbsolute
    {
        get
        {
            return this.P27 >= 0 ? this.P27 : this.P27 * -1;
        }
    }

    public bool IsLeftDefined;
    public bool IsRightDefined;
    private UnityEngine.Camera mainCamera;

    public void M70(float sceneWidth, float sceneHeight, Vector2 center)
    {
        this.mainCamera.orthographicSize = 0;
        this.mainCamera.transform.position = new Vector3(center.x, center.y, this.mainCamera.transform.position.z);

        var height = 2 * this.mainCamera.orthographicSize;
        var width = height * this.mainCamera.aspect;

        var widthDiff = sceneWidth - width;
        var heightDiff = sceneHeight - height;

        while (widthDiff > 0 || heightDiff > 0)
        {
            this.mainCamera.orthographicSize += 0.1f;
            height = 2 * this.mainCamera.orthographicSize;
            width = height * this.mainCamera.aspect;
            widthDiff = sceneWidth - width;
            heightDiff = sceneHeight - height;
        }

        this.P25 = mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        this.P24 = mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
        this.P27 = mainCamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y;
        this.P26 = mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
    }

    public float GetCameraColumn(int part, int parts)
    {
        return this.P24 + ((this.P28 / (float)parts) * part);
    }

    public float GetCameraRow(int part, int parts)
    {
        return this.P27 - ((this.Height / (float)parts) * part);
    }



    public Vector3 M73()
    {
        return new Vector3(
            Random.Range(this.P24, this.P25),
            Random.Range(this.P26, this.P27),
            0);
    }

    public Vector3 M74()
    {
        var typeOfLine = Random.Range(0, 4);
        switch (typeOfLine)
        {
            case 0: // Left
                {
                    return new Vector3(
                        this.P24 - 3,
                        Random.Range(this.P27, this.P26),
                        0);
                }
            case 1: // Top
                {
                    return new Vector3(
                        Random.Range(this.P24, this.P25),
                        this.P27 + 3,
                        0);
                }
            case 2: // Right
                {
                    return new Vector3(
                        this.P25 + 3,
                        Random.Range(this.P27, this.P26),
                        0);
                }
            case 3: // Bottom
                {
                    return new Vector3(
                        Random.Range(this.P24, this.P25),
                        this.P26 - 3,
                        0);
                }
            default:
                throw new System.Exception("Could not buy ice scream");
        }
    }
}
