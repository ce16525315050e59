/// <summary>
/// The advert finished, with the error state of the attempt (NO_ERROR when it was shown).
/// </summary>
public delegate void FinishedDisplayingAdvert(TapJoyDirectAdContent.VideoErrorState errorState);
