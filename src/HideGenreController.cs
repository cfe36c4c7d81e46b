/*
 * Hands its own GameObject to GenreManager as objHideGenre during Awake.
 */
using UnityEngine;

public class HideGenreController : MonoBehaviour {

	void Awake(){
		GenreManager.GetInst().objHideGenre = this.gameObject;
	}
}
