/*
 * At start, sets the object's SpriteRenderer to one of twelve sprites assigned in the editor,
 * picked at random. An EventsControllerListener is added if missing, but no handlers are hooked,
 * so the pick happens once per start and not on each enable.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class RandomSprite : EventsController
{
	
	// Public variables that show up in editor
	public Sprite Sprite0, Sprite1, Sprite2, Sprite3, Sprite4, Sprite5, Sprite6, Sprite7, Sprite8, Sprite9, Sprite10, Sprite11;
	
	private Sprite[] sprites;
	private SpriteRenderer spriteRenderer;
	
	
	protected override void InitEvents ()
	{
		var events = GetComponent<EventsControllerListener>();
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
	}
	
	protected override void OnStart ()
	{
		sprites = new Sprite[] {Sprite0, Sprite1, Sprite2, Sprite3, Sprite4, Sprite5, Sprite6, Sprite7, Sprite8, Sprite9, Sprite10, Sprite11};
		spriteRenderer = GetComponent<SpriteRenderer>();
		
		SetRandomSprite();
	}
	
	private void SetRandomSprite()
	{
		// The int overload excludes the maximum, giving an index from 0 to 11.
		spriteRenderer.sprite = sprites[Random.Range(0, sprites.Length)];
	}
	
	
}
