/*
 * Decides once, in OnStart, whether this object and every renderer below it is drawn, using the
 * input mode in Config and the two flags Drawer sets. Under mouse support the object shows only
 * when IsShow is true. Otherwise, under touch support, it shows only when IsHide is true. With
 * neither mode supported it stays hidden.
 */
using System.Security.Cryptography;
using UnityEngine;

public class DrawerAttr : EventsController
{
    public bool IsShow;
    public bool IsHide;
    
    public DrawerAttr() : base()
    {
    }

    protected override void InitEvents()
    {
        // The relay is only added if missing; this method hooks no handlers to it.
        var c = this.GetComponent<EventsControllerListener>();

        if (c == null)
        {
            c = this.gameObject.AddComponent<EventsControllerListener>();
        }
    }

    protected override void OnStart()
    {
        this.GetComponent<Renderer>().enabled = false;

        if (Config.IsMouseSupported)
        {
            if (this.IsShow)
            {
                this.GetComponent<Renderer>().enabled = true;
            }
            else
            {
                this.GetComponent<Renderer>().enabled = false;
            }
        }
        else if (Config.IsTouchSupported)
        {
            if (this.IsHide)
            {
                this.GetComponent<Renderer>().enabled = true;
            }
            else
            {
                this.GetComponent<Renderer>().enabled = false;
            }
        }
        
        // GetComponentsInChildren includes this object's own Renderer, so the loop copies the
        // chosen state to the whole hierarchy, the root included.
        foreach (var item in this.transform.GetComponentsInChildren<Renderer>())
        {
            item.enabled = this.GetComponent<Renderer>().enabled;
        }
    }
}
