/*
 * Applies anniversary colour markup to player names once an account is more than two years old.
 * The check runs only when the TwoYearAniversaryNameColour feature flag is on and only for
 * profiles that are not battle nodes.
 */
using System;
public class PlayerAniversaryUtils
{
    private const double TwoYearsInDays = 730;
    private const string TwoYearAniversaryColorFormattingTextKey = "two_year_aniversary_color_format_do_not_translate";
    private const string TwoYearAniversaryColorFormattingFallback = "[FFBA00]{0}[-]";

    private static bool HasSecondYearAniversary(DateTime accountCreated)
    {
        bool isOverTwoYearsOld = false;
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TwoYearAniversaryNameColour))
        {
            // Measured against server time. An account created 731 days ago qualifies; one created
            // exactly 730 days ago does not.
            isOverTwoYearsOld = (ServerTime.GetInstance().GetCurrentTime() - accountCreated).TotalDays > TwoYearsInDays;
        }
        return isOverTwoYearsOld;
    }

    public static string GetUserNameWithAniversaryColours(UserProfile userProfile)
    {
        string playerName = (userProfile.HasUsername() ? userProfile.username : string.Empty);
        // The colour format string comes from Lang so it can be changed without code, and the
        // constant markup is used when the key is missing. A player with no username still gets
        // the markup around an empty name.
        if (userProfile.ProfileType != UserProfile.UserProfileType.BattleNode && HasSecondYearAniversary(userProfile.GetCreationTime()))
        {
            playerName =
                       string.Format(
                           Lang.GetString(TwoYearAniversaryColorFormattingTextKey, TwoYearAniversaryColorFormattingFallback), playerName);
        }
        return playerName;
    }
   
}
