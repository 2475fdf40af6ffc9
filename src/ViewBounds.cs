using UnityEngine;

public class ViewBounds
{

    private GameObject[] cameras;
    public static ViewBounds Instance { get; private set; }
    public ViewBounds(UnityEngine.Camera camera)
    {
        this.mainCamera = camera;
        Instance = this;
    }

    /// <summary>
    /// -x coordinate
    /// </summary>
    /// 
    public float LeftEdge { get; private set; }
    /// <summary>
    /// +x coordinate
    /// </summary>
    public float RightEdge { get; private set; }
    /// <summary>
    /// -y coordinate
    /// </summary>
    public float BottomEdge { get; private set; }
    /// <summary>
    /// +y coordinate
    /// </summary>
    public float TopEdge { get; private set; }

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
            return this.BottomAbsolute + this.TopAbsolute;
        }
    }

    /// <summary>
    /// Distance beween 0 and left without signs
    /// </summary>
    public float LeftAbsolute
    {
        get
        {
            return this.LeftEdge >= 0 ? this.LeftEdge : this.LeftEdge * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and right without signs
    /// </summary>
    public float RightAbsolute
    {
        get
        {
            return this.RightEdge >= 0 ? this.RightEdge : this.RightEdge * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and up without signs
    /// </summary>
    public float BottomAbsolute
    {
        get
        {
            return this.BottomEdge >= 0 ? this.BottomEdge : this.BottomEdge * -1;
        }
    }

    /// <summary>
    /// Distance beween 0 and down without signs
    /// </summary>
    public float TopAbsolute
    {
        get
        {
            return this.TopEdge >= 0 ? this.TopEdge : this.TopEdge * -1;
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

        this.RightEdge = mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        this.LeftEdge = mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
        this.TopEdge = mainCamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y;
        this.BottomEdge = mainCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
    }

    public float GetCameraColumn(int part, int parts)
    {
        return this.LeftEdge + ((this.Width / parts) * part);
    }

    public float GetCameraRow(int part, int parts)
    {
        return this.TopEdge - ((this.Height / parts) * part);
    }



    public Vector3 GetRandomSpot()
    {
        return new Vector3(
            Random.Range(this.LeftEdge, this.RightEdge),
            Random.Range(this.BottomEdge, this.TopEdge),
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
                        this.LeftEdge - 3,
                        Random.Range(this.TopEdge, this.BottomEdge),
                        0);
                }
            case 1: // Top
                {
                    return new Vector3(
                        Random.Range(this.LeftEdge, this.RightEdge),
                        this.TopEdge + 3,
                        0);
                }
            case 2: // Right
                {
                    return new Vector3(
                        this.RightEdge + 3,
                        Random.Range(this.TopEdge, this.BottomEdge),
                        0);
                }
            case 3: // Bottom
                {
                    return new Vector3(
                        Random.Range(this.LeftEdge, this.RightEdge),
                        this.BottomEdge - 3,
                        0);
                }
            default:
                throw new System.Exception("Could not buy ice scream");
        }
    }
}
