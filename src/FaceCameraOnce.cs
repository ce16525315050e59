/*
 * Faces the world camera once on Awake, in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode()]

public class FaceCameraOnce : MonoBehaviour 
{
	void Awake()
	{
		TileViewUtils.FaceToWorldCamera(transform);
	}
}
