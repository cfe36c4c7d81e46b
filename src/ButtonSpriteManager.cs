/*
 * Scene singleton holding a flag and two arrays of eight button sprites.
 */
using UnityEngine;

public class ButtonSpriteManager : SingletonMonoBehaviour<ButtonSpriteManager>
{
	const int MaxButton = 8;
	public bool isSpriteJPorENG;

	public Sprite[] spriteButtonJp = new Sprite[MaxButton];

	public Sprite[] spriteButtonENG = new Sprite[MaxButton];
}
