using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class T33 : T151
{
	
	// Public variables that show up in editor
	public Sprite F56, F57, F58, F59, F60, F61, F62, F63, F64, F65, F66, F67;
	
	private Sprite[] sprites;
	private SpriteRenderer spriteRenderer;
	
	
	protected override void InitEvents ()
	{
		var events = GetComponent<T78>();
		if (events == null)
		{
			events = gameObject.AddComponent<T78>();
		}
	}
	
	protected override void OnStart ()
	{
		// The array is built in OnStart, after Registrate has set the fields; a field left unset
		// becomes a null entry that can be drawn.
		sprites = new Sprite[] {F56, F57, F58, F59, F60, F61, F62, F63, F64, F65, F66, F67};
		spriteRenderer = GetComponent<SpriteRenderer>();
		
		SetRandomSprite();
	}
	
	private void SetRandomSprite()
	{
		// The int overload of Random.Range excludes the upper bound, so the index runs from 0 to
		// 11.
		spriteRenderer.sprite = sprites[Random.Range(0, sprites.Length)];
	}
	
	
}
