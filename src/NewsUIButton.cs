/*
 * Holds references to a news button's parts; it has no behaviour of its own.
 */
using UnityEngine;

public class NewsUIButton : MonoBehaviour
{
	public UIButton button;
	public UILabel label;
	public CountdownLabel countdown;
	public UISprite regularSprite;
	public UIImageWithPathSymbol specialNewsSprite;
}
