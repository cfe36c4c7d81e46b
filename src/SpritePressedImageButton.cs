using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(SpriteRenderer))]

/// <summary>
/// 2DGUIのボタンにスプライトを適応させるやつ。
/// 
/// OnPressはColliderをクリックした時のイベント
/// OnHoorはColliderがアクティブ状態でマウスが対象の上にきた時のイベント。
/// </summary>
public class SpritePressedImageButton : MonoBehaviour {
	private SpriteRenderer spriteRenderer;

	// normal sprite
	private Sprite nomal;

	//It substitute the nomal sprite of SpriteRenderer, when clicking is done.
	public Sprite pressed;

	//It substitute the nomal sprite of SpriteRenderer, when collider Actived.
	public Sprite hovered;

	void Awake(){
		spriteRenderer = GetComponent<SpriteRenderer>();
		// The starting sprite is kept as the rest state that both press and hover return to.
		if (nomal == null) {
			nomal = spriteRenderer.sprite;
		}
	}	
	
	//clik event
	void OnPress(bool isPressed){
		// The click sound plays only on press down, not on release.
		if (isPressed) {
			SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayClick();
		
			spriteRenderer.sprite = pressed;		
		}else{
			spriteRenderer.sprite = nomal;
		}
	}

	//hover event
	void OnHover(bool isOver){
		if (isOver) {
			spriteRenderer.sprite = hovered;		
		}else{
			spriteRenderer.sprite = nomal;
		}
	}

}
