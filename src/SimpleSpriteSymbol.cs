using UnityEngine;

/// <summary>
/// A single atlas sprite whose name is applied from a public field, like SimpleLabelSymbol does for text.
/// </summary>
public class SimpleSpriteSymbol : SymbolDefinition
{
	public string SpriteName;

	public UISprite _Sprite;

	private void Awake()
	{
		OnSymbolUpdated();
	}

	public void OnSymbolUpdated()
	{
		if (_Sprite != null && !string.IsNullOrEmpty(SpriteName))
		{
			_Sprite.spriteName = SpriteName;
		}
	}

	public override bool SupportsLiveEditorUpdate()
	{
		return true;
	}
}
