/*
 * Shows Background1 on even list indexes and Background2 on odd ones, only when both are assigned.
 */
using UnityEngine;

public class CellBackgroundAlternater : MonoBehaviour 
{
	public GameObject Background1;
	public GameObject Background2;

	public void SetListIndex( int index ) 
	{
		if ( Background1 && Background2 ) {
			bool even = ( index % 2 ) == 0;
			Background1.SetActive( even );
			Background2.SetActive( !even );
		}
	}
}
