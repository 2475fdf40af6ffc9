/*
 * Fades an object in after it is enabled, holds it, then fades it out and destroys it. Each enable
 * records the start time and drops the renderer and all child mesh renderers to alpha 0.01. Each
 * update then raises alpha by 0.03 during the first two seconds and leaves it alone from two to
 * four seconds. After that it lowers alpha by 0.03 per update until alpha falls below 0.03. The
 * original RGB is kept in colorAssleph, so only alpha changes.
 */
using UnityEngine;

public class ObjectDestroyControllerAttr : EventsController {
	private float Timer;
	private Color colorAssleph;
    private MeshRenderer[] BodyParts;
	
	public ObjectDestroyControllerAttr() : base() {}

	protected override void InitEvents() {
		var c = GetComponent<EventsControllerListener>();

		if (c == null) {
			c = this.gameObject.AddComponent<EventsControllerListener>();
		}
		
		c.OnEnableExecuted += this.OnEnableExecuted;
		c.OnUpdateExecuted += this.OnUpdateExecuted;
	}

	protected override void OnStart() {
		// The relay is added during this object's first enable and raises that enable before the
		// handler is hooked, so the first enable's setup runs here.
		this.OnEnableExecuted();
	}
	
	private void OnEnableExecuted() {
		this.Timer = Time.time;
		this.colorAssleph = GetComponent<Renderer>().material.color;
        GetComponent<Renderer>().material.color = new Color(this.colorAssleph.r, this.colorAssleph.g, this.colorAssleph.b, 0.01f);
		// GetComponentsInChildren includes this object's own MeshRenderer, if it has one, so the
		// root material can be written twice per step.
		this.BodyParts = this.transform.GetComponentsInChildren<MeshRenderer>();
        this.UpdateColorBodyParts(0.01f);
	}

	private void OnUpdateExecuted() {
		// Example: from 0.01 the fade-in needs about 33 updates to reach 1; steps are per frame,
		// so at a low frame rate the two-second window can end before full opacity.
		if (Timer + 2 > Time.time) {
			if (GetComponent<Renderer>().material.color.a < 1) {
                GetComponent<Renderer>().material.color = new Color(colorAssleph.r, colorAssleph.g, colorAssleph.b, GetComponent<Renderer>().material.color.a + 0.03f);
                // Children get the alpha just written plus one more 0.03 step.
                UpdateColorBodyParts(GetComponent<Renderer>().material.color.a + 0.03f);
			}
		} else {
			if (Timer + 4 < Time.time) {
                GetComponent<Renderer>().material.color = new Color(colorAssleph.r, colorAssleph.g, colorAssleph.b, GetComponent<Renderer>().material.color.a - 0.03f);
                UpdateColorBodyParts(GetComponent<Renderer>().material.color.a - 0.03f);
				if (GetComponent<Renderer>().material.color.a < 0.03f) {
					Destroy(gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Updates the color body parts.
	/// </summary>
	/// <param name="a">The alpha.</param>
	private void UpdateColorBodyParts(float a) {
        foreach (var item in this.BodyParts)
        {
			item.material.color = new Color(item.material.color.r, item.material.color.g, item.material.color.b, a);
		}
	}
}
