/*
 * Toggles a check mark on click: OnButtonClicked flips BoolTest, shows or hides CheckMark to match
 * and then raises OnClick. Awake applies Label2Text when it is not empty and syncs the check mark,
 * and OnSymbolUpdated runs Awake again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GreenButtonSymbol : SymbolDefinition
{
	public UIButton Button;

	public UILabel Label;

	public UILabel Label2;

	public UISprite CheckMark;

	public string Label2Text;

	public ResourceTypes ResTypeTest;

	public bool BoolTest;

	public int IntTest;

	public List<string> StringListTest;

	public event Action OnClick;

	private void Awake()
	{
		if (!string.IsNullOrEmpty(Label2Text))
		{
			Label2.text = Label2Text;
		}
		UpdateCheckMark();
	}

	private void Start()
	{
	}

	public void OnSymbolUpdated()
	{
		Awake();
	}

	private void Update()
	{
	}

	public void SetText(string str)
	{
		Label.text = str;
	}

	public void OnButtonClicked()
	{
		BoolTest = !BoolTest;
		UpdateCheckMark();
		if (this.OnClick != null)
		{
			this.OnClick();
		}
	}

	private void UpdateCheckMark()
	{
		CheckMark.gameObject.SetActive(BoolTest);
	}
}
