using UnityEngine;

/// <summary>
/// Gives the first five children of this object their menu animation settings.
/// </summary>
public class T8 : EventsController {
    protected override void InitEvents() {
    }
    
    protected override void OnStart() {
        
        // Assumes at least five children; GetChild throws when the index is out of range.
        M1(transform.GetChild(0));
        M1(transform.GetChild(1));
        M1(transform.GetChild(2));
        M1(transform.GetChild(3));
        M1(transform.GetChild(4));
    }
    
    /// <summary>
    /// Adds a new component on every call, so calling it twice on the same transform leaves two
    /// animators on it.
    /// </summary>
    public T73 M1(Transform trans) {
        var component = trans.gameObject.AddComponent<T73>();
        component.F264 = 0.2f;
        component.F265 = 1;
        
        // Each field gets its own consecutive index into T100, from 40 to 59, so these indices
        // must stay in this order.
        component.F266 = T100.M208(40);
        component.F267 = T100.M208(41);
        component.F268 = T100.M208(42);
        component.F269 = T100.M208(43);
        component.F270 = T100.M208(44);
        component.F271 = T100.M208(45);
        component.F272 = T100.M208(46);
        component.F273 = T100.M208(47);
        component.F274 = T100.M208(48);
        component.F275 = T100.M208(49);
        component.F276 = T100.M208(50);
        component.F277 = T100.M208(51);
        component.F278 = T100.M208(52);
        component.F279 = T100.M208(53);
        
        component.F280 = T100.M208(54);
        component.F281 = T100.M208(55);
        component.F282 = T100.M208(56);
        component.F283 = T100.M208(57);
        component.F284 = T100.M208(58);
        component.F285 = T100.M208(59);
        return component;
    }
}
