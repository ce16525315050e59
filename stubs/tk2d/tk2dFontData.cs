// Stand-in for 2D Toolkit (tk2dFontData): the data of a tk2d font.
using UnityEngine;

public class tk2dFontData : MonoBehaviour
{
}
