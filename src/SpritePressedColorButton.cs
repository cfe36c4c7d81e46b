/*
 * Tints the sprite to show button state: the press color plus a sound while pressed, the hover
 * color under the pointer, and the normal color otherwise.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(SpriteRenderer))]
public class SpritePressedColorButton : MonoBehaviour
{
	private SpriteRenderer spriteRenderer;
	public Color nomal = new Color(1f, 1f, 1f, 1f);
	public Color press = new Color(0.2f, 0.2f, 0.2f, 1f);
	public Color hover = new Color(0.6f, 1f, 0.2f, 1f);
	public string soundEffectName = string.Empty;

	private void Awake()
	{
		// Cached here, so OnPress and OnHover rely on Awake having run first.
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	private void OnPress(bool pressed)
	{
		if(pressed)
		{
			// An empty name plays the default click sound instead of a named effect.
			if(soundEffectName == string.Empty)
			{
				SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayClick();
			}
			else
			{
				SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect(soundEffectName);
			}

			spriteRenderer.color = press;
		}
		else
		{
			// Release restores the normal color even if the pointer still hovers, so the hover
			// tint returns only on the next hover event.
			spriteRenderer.color = nomal;
			
		}
	}

	private void OnHover(bool isOver)
	{
		if(isOver)
		{
			spriteRenderer.color = hover;
		}
		else
		{
			spriteRenderer.color = nomal;			
		}
	}
}
