/*
 * Shows a troop camp's cooldown as a countdown label, a slider and a fill sprite, and refreshes
 * them every half second instead of every frame. SetCampBuilding supplies the camp; while it is
 * unset, the children of the in-progress holder stay hidden. When a cooldown starts, the holder is
 * activated and the icon is set once, using the camp troops' small image or a fallback path. When
 * the cooldown ends, the holder is hidden again.
 */
using UnityEngine;

public class CampCooldownStatusUI : MonoBehaviour
{
    private TroopCampComponent camp;
    /// <summary>
    /// Tracks whether the holder is currently shown, so icon setup runs once per cooldown and
    /// hiding runs once when it ends.
    /// </summary>
    private bool inCooldown;
    
    protected UserProfile profile;

    Color defaultColour = new Color (0,0.6862745f,0,1);

    private const float UPDATE_FREQ = 0.5f;
    /// <summary>
    /// Seconds left until the next refresh; it starts at zero, so the first Update refreshes at
    /// once.
    /// </summary>
    private float updateDelay;
    
    public UILabel Label;
    public ScaleToFitUISprite Sprite;
    public ScaleToFitUISprite SpriteBG;

    public UISprite FillingSprite;
    public GameObject InProgressHolder;

    public UISlider Slider;
    public UISprite SliderForeground;

    public void SetCampBuilding(TroopCampComponent campBuilding)
    {
        profile = GameManager.instance.profile;
        camp = campBuilding;
    }

    void Start()
    {
        HideEverything();
    }

    void Update()
    {
        if (updateDelay > 0)
        {
            updateDelay -= Time.deltaTime;
        }
        else //because I don't want this to be calculated every frame
        {
            updateDelay = UPDATE_FREQ;

            if (camp != null)
            {
                int cooldownRemaining = camp.GetSecondsRemaining();

                if (cooldownRemaining > 0)
                {
                    if (!inCooldown)
                    {
                        UIUtils.SetActivateAllChildren(InProgressHolder, true);
            
                        if (Sprite)
                        {

                            string iconFilename = "PandaUICharactersArt.Camp_S";
                            TroopTemplate template = camp.GetCampTroops().GetTroopTemplate(GameManager.instance.gameConfig);

                            if (template != null && !string.IsNullOrEmpty(template.uiImageSmall))
                            {
                                iconFilename = template.uiImageSmall;
                            }

                            Sprite.ChangeSpriteUsingPath(iconFilename);

                            if (SpriteBG)
                            {
                                SpriteBG.ChangeSpriteUsingPath(iconFilename);
                            }
                        }

                        inCooldown = true;
                    }
                    
                    int totalCooldownTime = camp.GetFullCooldownTime();

                    // Fraction of the cooldown already elapsed; for example, 30 of 120 seconds
                    // remaining gives 1 - 0.25 = 0.75 for both the slider and the fill sprite.
                    float fillAmount = 1 - ((float)cooldownRemaining / (float)totalCooldownTime);

					if(Label)
					{
						Label.text = DateUtils.CreateFriendlyTimeSpanString(cooldownRemaining);
					}

                    if (Slider)
                    {
                        Slider.sliderValue = fillAmount;
                    }

                    if (SliderForeground)
                    {
                        RarityDetails details = RarityEnum.GetDetails(camp.GetRarity());
                        // Uses the default green when the camp's rarity has no details.
                        SliderForeground.color = details!=null?details.tintColour:defaultColour;
                    }

                    if (FillingSprite)
                    {
                        FillingSprite.fillAmount = fillAmount;
                    }
                }
                else
                {
                    // Hides only on the transition out of cooldown, not on every refresh while
                    // idle.
                    if (inCooldown)
                    {
                        HideEverything();

                    }

                    inCooldown = false;
                }
            }
            else
            {
                HideEverything();
            }
        }
    }

    void HideEverything()
    {
        UIUtils.SetActivateAllChildren(InProgressHolder, false);
    }
}
