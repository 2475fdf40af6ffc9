/*
 * Shows short on-screen messages as two instantiated TextMesh copies of one prefab, the second
 * placed lower as a shadow. ShowMessage either shows text at once or appends it to a list, and
 * Update, which the owner must call each frame, counts the visible time down in calls. While shake
 * is on, Update jitters the text and keeps the shadow under it. When the count reaches zero,
 * Update clears both meshes, restores their start positions and takes the next list entry in
 * insertion order. The lastJob flag lets a queued request show at once once the list has emptied.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
public class MessageDisplay
{
    private TextMesh textMesh;
    private TextMesh shadowTextMesh;
    private Transform textTransform;
    private Vector3 textPosition;
    private Transform shadowTransform;
    private Vector3 shadowPosition;

    private List<QueueItem> queue;
    /// <summary>
    /// Remaining Update calls for the current message; zero or less means it has expired.
    /// </summary>
    private int timeout;
    private bool shake;
    
    /// <summary>
    /// Counts Update calls since the current message began shaking; jitter only happens while it
    /// stays below 30.
    /// </summary>
    private int shakeTime;
    /// <summary>
    /// Set by Update when the list was found empty and cleared by every ShowMessage, so only the
    /// first queued request after that point skips the list.
    /// </summary>
    private bool lastJob;
    private Color defaultShadowColor;
    private Color defaultColor;
    public class Palette {
        private static Palette  instance;
        public static Palette Default { get { return instance ?? (instance = new Palette()); } }
        public Color Green { get; private set; }
        public Color DarkGreen { get; private set; }
        public Color Red { get; private set; }
        public Color DarkRed { get; private set; }
        public Color Yellow { get; private set; }
        public Color DarkYellow { get; private set; }
        public Palette()
        {
            Red = new Color32(255, 64, 64, 255);
            DarkRed = new Color32(197, 000, 000, 255);
            Green = new Color32(60, 255, 110, 255);
            DarkGreen = new Color32(20, 120, 1, 255);
            Yellow = new Color32(255, 248, 0, 255);
            DarkYellow = new Color32(107, 77, 0, 255);
        }
    }
    public class QueueItem
    {
        public string Text { get; set; }
        public int Frames { get; set; }
        public bool Shake { get; set; }
        public Color TextColor { get; set; }
        public Color ShadowColor { get; set; }
    }
    public MessageDisplay(GameObject prefab)
    {
        this.defaultColor = Palette.Default.Green;
        this.defaultShadowColor = Palette.Default.DarkGreen;
        queue = new List<QueueItem>();
        // Puts the text at screen center, one tenth down from the top and 5 units in front of the
        // main camera; on a 1920x1080 screen that is pixel (960, 972).
        this.textMesh = ((GameObject)GameObject.Instantiate(prefab, Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height - Screen.height / 10, 5)), Quaternion.identity)).GetComponent<TextMesh>();
        this.textTransform = textMesh.transform;

        textPosition = textMesh.transform.position;

        // The shadow copy sits 0.11 world units below the text.
        this.shadowTextMesh = ((GameObject)GameObject.Instantiate(prefab, new Vector3(textTransform.position.x, textTransform.position.y -0.11f, textTransform.position.z), Quaternion.identity)).GetComponent<TextMesh>();
        this.shadowTransform = shadowTextMesh.transform;
        shadowPosition = shadowTextMesh.transform.position;
    }

    /// <summary>
    /// Null colors fall back to the palette's green and dark green.
    /// </summary>
    public void ShowMessage(string text, int frames, bool queue = false, bool shake = true, Color? color = null, Color? color2 = null)
    {
        var @default = (Color32) defaultColor;
        var default2 = (Color32) defaultShadowColor;

        if (color != null) {
            @default = (Color32)color.Value;
        }
        if (color2 != null) {
            default2 = (Color32)color2.Value;
        }
        if (!lastJob && queue) {
            this.queue.Add(new QueueItem
            {
                Frames = frames,
                Text = text,
                Shake = shake,
                TextColor = @default,
                ShadowColor = default2
            });
        }
        else {
            textMesh.color = @default;
            textMesh.text = text;

            shadowTextMesh.color = default2;
            shadowTextMesh.text = text;

            timeout = frames;
            shakeTime = 0;
            this.shake = shake;
        }
        lastJob = false;
    }

    public void Update()
    {
        if (timeout > 0) {
            timeout--;

            if (shake) {
                shakeTime++;

                // shakeTime is raised before this test, so jitter covers the first 29 counted
                // calls, or fewer if frames is smaller.
                if (shakeTime < 30) {
                    textMesh.transform.position = new Vector3(textPosition.x + Random.Range(-0.1f, 0.1f), textPosition.y + Random.Range(-0.1f, 0.1f), textPosition.z);

                    // The shadow follows the jittered text position, not its own stored start.
                    shadowTextMesh.transform.position = new Vector3(textTransform.position.x, textTransform.position.y - 0.11f, textTransform.position.z);
                }
            }
        }
        else {
            // Clears the text and puts it back where it started before checking the queue, so an
            // expired message never stays on screen while the list is empty and no shake carries over.
            textMesh.text = string.Empty;
            shadowTextMesh.text = string.Empty;
            textTransform.position = textPosition;
            shadowTransform.position = shadowPosition;

            var queueItem = queue.FirstOrDefault();
            if (queueItem != null) {
                textMesh.color = queueItem.TextColor;
                textMesh.text = queueItem.Text;

                shadowTextMesh.color = queueItem.ShadowColor;
                shadowTextMesh.text = queueItem.Text;

                timeout = queueItem.Frames;
                // Removing the taken entry makes the list first-in, first-out.
                queue.Remove(queueItem);

                shakeTime = 0;
                shake = queueItem.Shake;
            }
            else {
                lastJob = true;
            }
        }
    }
}
