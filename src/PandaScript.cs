/*
 * Moves the panda right at 1/smooth units per second, with smooth set by GameManager. When it
 * touches a collider tagged GameOver it stops, shows the fall pose and ends the round through
 * PlayerGameOver.
 */
using UnityEngine;

public class PandaScript : MonoBehaviour
{
	public Transform objPanda;

	public GameObject objPandaWalk;

	public GameObject objPandaFall;

	public int smooth;

	private bool stopAnim;

	void Awake()
	{
		GameManager.GetInst().objPandaAnimation = gameObject;
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		// Only contact with an object tagged GameOver ends the round.
		if(collision.gameObject.tag == "GameOver")
		{
			stopAnim = true;
			objPandaWalk.SetActive(false);
			objPandaFall.SetActive(true);
			SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopUpGameover();
			GameManager.GetInst().PlayerGameOver();
			SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxLose");
			SoundManager.StopMusic();
			// Blocks answers so no further question can be scored after the fall.
			GameManager.GetInst().DisableColliderAnswer();
		}
	}

	void Update()
	{
		// Frame-rate independent through deltaTime, and halts while timeScale is 0 or after the fall.
		if(stopAnim)
		{
			return;
		}
		objPanda.Translate(Vector3.right/smooth * Time.deltaTime); 
	}
}
