using UnityEngine;

/// <summary>
/// Gives the first five children of this object their menu animation settings.
/// </summary>
public class RocketExplosion : EventsController {
    protected override void InitEvents() {
    }
    
    protected override void OnStart() {
        
        // Assumes at least five children; GetChild throws when the index is out of range.
        AddEffectAnimation(transform.GetChild(0));
        AddEffectAnimation(transform.GetChild(1));
        AddEffectAnimation(transform.GetChild(2));
        AddEffectAnimation(transform.GetChild(3));
        AddEffectAnimation(transform.GetChild(4));
    }
    
    /// <summary>
    /// Adds a new component on every call, so calling it twice on the same transform leaves two
    /// animators on it.
    /// </summary>
    public EffectAnimation AddEffectAnimation(Transform trans) {
        var component = trans.gameObject.AddComponent<EffectAnimation>();
        component.ScaleStep = 0.2f;
        component.FramesPerSprite = 1;
        
        // Each field gets its own consecutive index into T100, from 40 to 59, so these indices
        // must stay in this order.
        component.Frame0 = T100.M208(40);
        component.Frame1 = T100.M208(41);
        component.Frame2 = T100.M208(42);
        component.Frame3 = T100.M208(43);
        component.Frame4 = T100.M208(44);
        component.Frame5 = T100.M208(45);
        component.Frame6 = T100.M208(46);
        component.Frame7 = T100.M208(47);
        component.Frame8 = T100.M208(48);
        component.Frame9 = T100.M208(49);
        component.Frame10 = T100.M208(50);
        component.Frame11 = T100.M208(51);
        component.Frame12 = T100.M208(52);
        component.Frame13 = T100.M208(53);
        
        component.Frame14 = T100.M208(54);
        component.Frame15 = T100.M208(55);
        component.Frame16 = T100.M208(56);
        component.Frame17 = T100.M208(57);
        component.Frame18 = T100.M208(58);
        component.Frame19 = T100.M208(59);
        return component;
    }
}
