using UnityEngine;

public class Camera
{

    private GameObject[] cameras;
    public static Camera Instance { get; private set; }
    public Camera(UnityEngine.Camera camera)
    {
        this.mainCamera = camera;
        Instance = this;
    }

    /// <summary>
    /// -x coordinate
    /// </summary>
    /// 
    public float Left { get; private set; }
    /// <summary>
    /// +x coordinate
    /// </summary>
    public float Right { get; private set; }
    /// <summary>
    /// -y coordinate
    /// </summary>
    public float Up { get; private set; }
    /// <summary>
    /// +y coordinate
    /// </summary>
    public float Down { get; private set; }

    /// <summary>
    /// Distance beween left and right without signs
    /// </summary>
    public float Width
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
            return this.Left >= 0 ? this.Left : this.Left * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and right without signs
    /// </summary>
    public float RightAbsolute
    {
        get
        {
            return this.Right >= 0 ? this.Right : this.Right * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and up without signs
    /// </summary>
    public float UpAbsolute
    {
        get
        {
            return this.Up >= 0 ? this.Up : this.Up * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and down without signs
    /// </summary>
    public float DownAbsolute
    {
        get
        {
            return this.Down >= 0 ? this.Down : this.Down * -1;
        }
    }

    public bool IsLeftDefined;
    public bool IsRightDefined;
    private UnityEngine.Camera mainCamera;

    public void FitInView(float sceneWidth, float sceneHeight, Vector2 center)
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

        this.Right = mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        this.Left = mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
        this.Down = mainCamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y;
        this.Up = mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
    }

    public float GetCameraColumn(int part, int parts)
    {
        return this.Left + ((this.Width / (float)parts) * part);
    }

    public float GetCameraRow(int part, int parts)
    {
        return this.Up - ((this.Height / (float)parts) * part);
    }



    public Vector3 GetRandomSpot()
    {
        return new Vector3(
            Random.Range(this.Left, this.Right),
            Random.Range(this.Up, this.Down),
            0);
    }

    public Vector3 GetRandomOutsideSpot()
    {
        var typeOfLine = Random.Range(0, 4);
        switch (typeOfLine)
        {
            case 0: // Left
                {
                    return new Vector3(
                        this.Left - 3,
                        Random.Range(this.Down, this.Up),
                        0);
                }
            case 1: // Top
                {
                    return new Vector3(
                        Random.Range(this.Left, this.Right),
                        this.Down + 3,
                        0);
                }
            case 2: // Right
                {
                    return new Vector3(
                        this.Right + 3,
                        Random.Range(this.Down, this.Up),
                        0);
                }
            case 3: // Bottom
                {
                    return new Vector3(
                        Random.Range(this.Left, this.Right),
                        this.Up - 3,
                        0);
                }
            default:
                throw new System.Exception("Could not buy ice scream");
        }
    }
}
