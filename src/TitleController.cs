/*
 * Hands ArchiveManager the title label, filled by GenreList.Archives, and the component that
 * TextController.TextBg hides.
 */
using UnityEngine;

public class TitleController : MonoBehaviour 
{
	public UILabel labelGenreTitle;
	public GameObject objHidetheComponent;

	private void Awake()
	{
		ArchiveManager.GetInst().labelGenreTitle = labelGenreTitle;
		ArchiveManager.GetInst().objArchiveComponent = objHidetheComponent;



	}
}
