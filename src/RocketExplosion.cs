/*
 * Attaches a twenty-sprite animation component, with the same settings and sprites, to each of the
 * first five children once the controller starts. OnStart, an EventsController override, drives
 * the work, and AddEffectAnimation builds and returns each component.
 */
using UnityEngine;

/// <summary>
/// Gives the first five children of this object their animation settings.
/// </summary>
public class RocketExplosion : EventsController {
    protected override void InitEvents() {
    }
    
    /// <summary>
    /// Children are indexed directly, so the object needs at least five children or GetChild
    /// throws; children past index 4 get no animation.
    /// </summary>
    protected override void OnStart() {
        
        AddEffectAnimation(transform.GetChild(0));
        AddEffectAnimation(transform.GetChild(1));
        AddEffectAnimation(transform.GetChild(2));
        AddEffectAnimation(transform.GetChild(3));
        AddEffectAnimation(transform.GetChild(4));
    }
    
    /// <summary>
    /// Each call adds a new EffectAnimation, so calling it twice on one transform leaves two
    /// components; the returned component lets a caller change these defaults.
    /// </summary>
    public EffectAnimation AddEffectAnimation(Transform trans) {
        var component = trans.gameObject.AddComponent<EffectAnimation>();
        component.ScaleStep = 0.2f;
        component.FramesPerSprite = 1;
        
        // Each field gets its own consecutive index into SpritesRepository, from 40 to 59, so these indices
        // must stay in this order.
        component.Frame0 = SpritesRepository.GetSprite(40);
        component.Frame1 = SpritesRepository.GetSprite(41);
        component.Frame2 = SpritesRepository.GetSprite(42);
        component.Frame3 = SpritesRepository.GetSprite(43);
        component.Frame4 = SpritesRepository.GetSprite(44);
        component.Frame5 = SpritesRepository.GetSprite(45);
        component.Frame6 = SpritesRepository.GetSprite(46);
        component.Frame7 = SpritesRepository.GetSprite(47);
        component.Frame8 = SpritesRepository.GetSprite(48);
        component.Frame9 = SpritesRepository.GetSprite(49);
        component.Frame10 = SpritesRepository.GetSprite(50);
        component.Frame11 = SpritesRepository.GetSprite(51);
        component.Frame12 = SpritesRepository.GetSprite(52);
        component.Frame13 = SpritesRepository.GetSprite(53);
        
        // Frame k maps to sprite 40 + k, so Frame19 takes sprite 59.
        component.Frame14 = SpritesRepository.GetSprite(54);
        component.Frame15 = SpritesRepository.GetSprite(55);
        component.Frame16 = SpritesRepository.GetSprite(56);
        component.Frame17 = SpritesRepository.GetSprite(57);
        component.Frame18 = SpritesRepository.GetSprite(58);
        component.Frame19 = SpritesRepository.GetSprite(59);
        return component;
    }
}
