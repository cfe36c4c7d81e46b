/*
 * Holds one archive row's label, into which ArchiveManager writes question text.
 */
using UnityEngine;

public class TextBgController : MonoBehaviour 
{
	public UILabel labelAnswer;
}
