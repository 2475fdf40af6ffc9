/*
 * Shows a score on the object's TextMesh and can pin the label near the top-left corner of the
 * screen, recording where it landed.
 */
using UnityEngine;

public class ScoreLabel : EventsController {
    UnityEngine.TextMesh textMesh;
    public ScoreLabel() {
    }

    /// <summary>
    /// Current X position
    /// </summary>
    public float PositionX {
        get;
        private set;
    }

    /// <summary>
    /// Current Y position
    /// </summary>
    public float PositionY {
        get;
        private set;
    }

    protected override void InitEvents() {
        var scrpt = GetComponent<EventsControllerListener>();
        if (scrpt == null) {
            scrpt = gameObject.AddComponent<EventsControllerListener>();
        }
    }

    public void SetScore(int score) {
        // textMesh is fetched in OnStart, so this needs Start to have run.
        textMesh.text = score.ToString();
    }

    public void PlaceInCorner() {
        // Uses integer screen fractions at depth 5 from the main camera; on a 1000 by 800 screen
        // the point is (40, 720).
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 25, Screen.height - Screen.height / 10, 5));
        PositionX = transform.position.x;
        PositionY = transform.position.y;
    }

    public void ClearScore() {
        textMesh.text = string.Empty;
    }

    protected override void OnStart() {
        textMesh = GetComponent<TextMesh>();
    }
}
