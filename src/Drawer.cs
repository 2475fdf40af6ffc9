/*
 * Marks the drawer's open and close controls with DrawerAttr so that each one appears under only
 * one input mode. Registrate works on prefab assets. It adds a DrawerAttr only where none exists,
 * but always overwrites the two flags, so repeated calls leave the same result. The open buttons
 * and the wrapper's third and fourth children get IsShow, which DrawerAttr turns on with mouse
 * input. The first two children get IsHide, which it turns on with touch input.
 */
using System.Security.Cryptography;
using UnityEngine;

public class Drawer : Registrator
{
    public Drawer() : base()
    {
    }

    public override void Registrate()
    {
        // FBButton also attaches FBButtonAttr to these same two prefabs, so each one carries both
        // components.
        foreach (var item in new[] {PrefabResources.OpenButtonPrefab, PrefabResources.OpenButton1Prefab})
        {
            var component = item.GetComponent<DrawerAttr>();

            if (component == null)
            {
                component = item.AddComponent<DrawerAttr>();
            }

            component.IsShow = true;
            component.IsHide = false;
        }
        
        var menuDrawer = PrefabResources.DrawerWrapperPrefab;
        // Children are taken by index, so the wrapper prefab needs at least four children in this
        // order; with fewer, GetChild throws.
        var btnClose = menuDrawer.transform.GetChild(0);
        var btnCloseDim = menuDrawer.transform.GetChild(1);
        var dim1 = menuDrawer.transform.GetChild(2);
        var dim2 = menuDrawer.transform.GetChild(3);
        
        // Compared with ==, as ?? would miss Unity's null for a missing or destroyed component.
        var drawerAddon = btnClose.GetComponent<DrawerAttr>();
        if (drawerAddon == null)
        {
            drawerAddon = btnClose.gameObject.AddComponent<DrawerAttr>();
        }
        drawerAddon.IsShow = false;
        drawerAddon.IsHide = true;

        drawerAddon = btnCloseDim.GetComponent<DrawerAttr>();
        if (drawerAddon == null)
        {
            drawerAddon = btnCloseDim.gameObject.AddComponent<DrawerAttr>();
        }
        drawerAddon.IsShow = false;
        drawerAddon.IsHide = true;

        drawerAddon = dim1.GetComponent<DrawerAttr>();
        if (drawerAddon == null)
        {
            drawerAddon = dim1.gameObject.AddComponent<DrawerAttr>();
        }
        drawerAddon.IsShow = true;
        drawerAddon.IsHide = false;

        drawerAddon = dim2.GetComponent<DrawerAttr>();
        if (drawerAddon == null)
        {
            drawerAddon = dim2.gameObject.AddComponent<DrawerAttr>();
        }
        drawerAddon.IsShow = true;
        drawerAddon.IsHide = false;
    }
}
