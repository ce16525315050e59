/*
 * Lets a clan start a recruitment drive with a message and a minimum honour. Every frame, Update
 * compares the clan's recruitment expiry with server time. While recruitment is active, it locks
 * the inputs, shows the stored message and honour, and counts down on the button. Otherwise, it
 * unlocks the inputs, sets the button from GetStartRecruitmentError, and keeps the honour text and
 * the slider in step. updatedExpiryTime remembers the last state applied, so locking and unlocking
 * run once per change. RecruitClicked writes a local expiry so the page switches to the active
 * state without waiting.
 */
using System;
using UnityEngine;

public class ClanSettingsRecruit : MonoBehaviour
{
	private Clan clan;

	public UIInput MessageInput;
	public UIInput HonorInput;
	public UISlider Slider;
	public GameObject SliderDragOverlay;
	public UILabel SliderDragLabel;
	public SimpleButtonSymbol RecruitButton;
	
	/// <summary>
	/// Full scale of the slider: honour 0..MaxHonor maps onto slider values 0..1.
	/// </summary>
	private int MaxHonor;
	/// <summary>
	/// Set while code moves the slider, so OnSliderChange ignores the change it causes and leaves
	/// the typed text alone.
	/// </summary>
	private bool manualSliderValueChange = false;
	/// <summary>
	/// Starting at -1 makes whichever branch applies run its setup once: the active branch because
	/// the expiry differs from -1, and the inactive branch because -1 differs from 0.
	/// </summary>
	private long updatedExpiryTime = -1;
					
	private void Start()
	{
		MessageInput.maxChars = GameManager.instance.gameConfig.globalSettings.recruitmentMessageCap;
		
		UIUtils.SetActiveIfExists(SliderDragOverlay, false);
		UIEventListener listener = UIEventListener.Get(Slider.thumb.gameObject);
		// The drag overlay is visible only while the thumb is held down.
		listener.onPress += this.OnPressThumb;
	}

	public void SetClan(Clan clan)
	{
		MaxHonor = GameManager.instance.gameConfig.globalSettings.recruitMaxHonour;
		
		if (MaxHonor <= 0)
		{
			// A missing or non-positive configured cap falls back to 1000.
			MaxHonor = 1000;
		}
		
		this.clan = clan;
	}
		
	public void Update()
	{
		// Both values are in milliseconds, because RecruitClicked adds minutes multiplied by 60 *
		// 1000 to server time.
		long recruitUnixTime = clan.GetRecruitmentExpiryUnixTime();
		long currentUnixTime = ServerTime.GetInstance().GetCurrentTimeLong();
		
		bool recruiting = recruitUnixTime > currentUnixTime;
		
		if (recruiting)
		{
			if (recruitUnixTime != updatedExpiryTime)
			{
				updatedExpiryTime = recruitUnixTime;
				
				com.torvinex.panda.proto.ClanRecruitmentTO recruitTO = clan.ClanRecruitment;
				MessageInput.enabled = (false);
				HonorInput.enabled = (false);
				Slider.GetComponent<Collider>().enabled = (false);
				Slider.thumb.GetComponent<Collider>().enabled = (false);
				RecruitButton.SetEnabled(false);
				
				MessageInput.text = CharUtil.RemoveUtf16(recruitTO.message);
				HonorInput.text = recruitTO.minHonour.ToString();
				SetSliderValue(recruitTO.minHonour);
			}
			
			// Converted to seconds for display, for example 90,000 ms left gives 90.
			long timeLeft = recruitUnixTime - currentUnixTime;
			RecruitButton.SetText(
				Lang.GetString("CSRecruitButtonInProgress", new System.Collections.Generic.Dictionary<string, string> {{"timeLeft", DateUtils.CreateFriendlyTimeSpanString((int)(timeLeft*0.001))}}),
				false);
		}
		else
		{
			if (updatedExpiryTime != 0)
			{
				// 0 marks the unlocked state as already applied.
				updatedExpiryTime = 0;
				
				MessageInput.enabled = (true);
				HonorInput.enabled = (true);
				Slider.GetComponent<Collider>().enabled = (true);
				Slider.thumb.GetComponent<Collider>().enabled = (true);
				
				string recruitError = clan.GetStartRecruitmentError(GameManager.instance.profile);
				if (string.IsNullOrEmpty(recruitError))
				{
					RecruitButton.SetText( Lang.GetString("CSRecruitButton") );
					RecruitButton.SetEnabled(true);
				}
				else
				{
					RecruitButton.SetText(recruitError);
					RecruitButton.SetEnabled(false);
				}
			}
			
			// Normalizes typed text each frame: "abc" becomes 0, and "5000" with MaxHonor 1000
			// becomes "1000", with the slider moved to match.
			if (string.IsNullOrEmpty(HonorInput.text) == false)
			{
				int value = GetHonorInputValue();
				HonorInput.text = value.ToString();
				
				if (value != GetSliderValue())
				{
					SetSliderValue(value);
				}
			}
		
			if (SliderDragOverlay)
			{
				// The overlay follows the thumb but keeps its own depth.
				Vector3 pos = Slider.thumb.transform.position;
				pos.z = SliderDragOverlay.transform.position.z;
				SliderDragOverlay.transform.position = pos;
			}
			
			if (SliderDragLabel)
			{
				SliderDragLabel.text = HonorInput.text;
			}
		}
	}
	
	public void OnSliderChange()
	{
		if (manualSliderValueChange)
		{
			return;
		}
		
		HonorInput.text = GetSliderValue().ToString();
	}
	
	private void SetSliderValue(int value)
	{
		manualSliderValueChange = true;
		// For example, 250 / 1000 gives a slider value of 0.25.
		Slider.sliderValue = (float)value / (float)MaxHonor;
		manualSliderValueChange = false;
	}
	
	private int GetSliderValue()
	{
		// Truncates, so a slider value of 0.2567 with MaxHonor 1000 gives 256.
		return (int)(Slider.sliderValue * MaxHonor);
	}
	
	private int GetHonorInputValue()
	{
		// Text that cannot be parsed, including values too large for an int, counts as 0 and is
		// then clamped to 0..MaxHonor.
		int value = 0;
	    try
	    {
	        value = int.Parse(HonorInput.text);
	    }
	    catch (Exception)
	    {
	        value = 0; 
	    }
		
		return Mathf.Clamp(value, 0, MaxHonor);
	}
	
	private void OnPressThumb(GameObject go, bool pressed)
	{
		UIUtils.SetActiveIfExists(SliderDragOverlay, pressed);
	}
	
	public void RecruitClicked()
	{
		// An empty message does nothing.
		if (MessageInput.text != null && MessageInput.text.Length > 0)
		{
			string msg = MessageInput.text;
			int honor = GetHonorInputValue();

			StartRecruitmentCommand cmd = new StartRecruitmentCommand(msg, honor);
			cmd.execute();
			
			// Forces Update to reapply the locked state with the new expiry.
			updatedExpiryTime = -1;
			
			if (clan.ClanRecruitment == null)
			{
				clan.ClanRecruitment = new com.torvinex.panda.proto.ClanRecruitmentTO();
			}
			
			clan.ClanRecruitment.message = msg;
			clan.ClanRecruitment.minHonour = honor;
			
			com.torvinex.panda.proto.GlobalSettings gs = GameManager.instance.gameConfig.globalSettings;
			// Recruitment stays locked through both the run and the cooldown. For example, 60 + 30
			// minutes puts the expiry 5,400,000 ms past now. A non-positive sum falls back to 10
			// minutes.
			int duration = gs.recruitmentDurationMins + gs.recruitmentCoolDownMins;
			
			if (duration <= 0)
			{
				duration = 10;
			}
			
			clan.ClanRecruitment.expiryTime = ServerTime.GetInstance().GetCurrentTimeLong() + duration * 60 * 1000;
		}
	}
}
