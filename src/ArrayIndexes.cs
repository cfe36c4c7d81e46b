/*
 * Serializable holder for a single int array of indexes, storable by Unity.
 */
using UnityEngine;

[System.Serializable]
public class ArrayIndexes
{
	public int[] indexes;
}
