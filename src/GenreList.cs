/*
 * Handles the play and archive buttons of one genre row. Awake stores this component in
 * ListGenreManager.objLockArchive by the last character of the object name: '1' gives slot 0, '2'
 * gives slot 1 and any other digit gives slot 2. DisplayTheGenre uses that slot to lock the
 * archive button. Both handlers find the genre index, switch screens, load the genre in
 * GenreManager and then destroy the genre-list screen.
 */
using UnityEngine;

public class GenreList : MonoBehaviour {

	public GameObject objPlayGenre;
	public GameObject objScreenGenre;
	public GameObject objArchivesList;
	public GameObject objNotFunctional;


	private void Awake()
	{
		if(int.Parse(gameObject.name.Substring(gameObject.name.Length-1,1)) == 1)
		{
			ListGenreManager.GetInst().objLockArchive[0] = this;
		}
		else if(int.Parse(gameObject.name.Substring(gameObject.name.Length-1,1)) == 2)
		{
			ListGenreManager.GetInst().objLockArchive[1] = this;
		}
		else
		{
			ListGenreManager.GetInst().objLockArchive[2] = this;
		}
	}

	public void PlayGenre()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		int posGenre = GetPositionGenre();

		ScreenManager.Instance.ShowScreenGame();
		// The stage counts that the game reads come from the genre's total.
		GenreManager.GetInst().GetScorePerfMaxquestion(ListGenreManager.GetInst().genreLabelsENG[posGenre]);
		GameManager.GetInst().GetTypeGenre(ListGenreManager.GetInst().genreLabelsENG[posGenre]);

		Destroy(objScreenGenre);
	}

	public void Archives()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		int posGenre = GetPositionGenre();
		ScreenManager.Instance.ShowArchive();
		// Runs before GetSpecificGenre, which reads GenreManager's stageQuestionNumber.
		GenreManager.GetInst().GetScorePerfMaxquestion(ListGenreManager.GetInst().genreLabelsENG[posGenre]);
		ArchiveManager.GetInst().GetSpecificGenre(ListGenreManager.GetInst().genreLabelsENG[posGenre]);
		ArchiveManager.GetInst().labelGenreTitle.text = ListGenreManager.GetInst().genreLabels[posGenre];
		Destroy(objScreenGenre);
	}

	/// <summary>
	/// Counts back from genreCounter, the last genre index on the current page. On page 2
	/// (genreCounter 5), rows ending in 1, 2 and 3 give 3, 4 and 5.
	/// </summary>
	public int GetPositionGenre()
	{
		int number = 0;

		if(int.Parse(gameObject.name.Substring(gameObject.name.Length-1,1)) == 1)
		{
			number = 2;	
		
		}
		else if(int.Parse(gameObject.name.Substring(gameObject.name.Length-1,1)) == 2)
		{
			number = 1;
			
		}
		else
		{
			number = 0;
			
		}

		return ListGenreManager.GetInst().genreCounter - number;
	}
}
