/// <summary>
/// The sound a button plays when clicked: ButtonSoundEventComponent posts "button_" plus the lower-case member name.
/// </summary>
public enum ButtonSoundEvent
{
	Click
}
