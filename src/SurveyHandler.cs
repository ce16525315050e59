using UnityEngine;
using System.Collections.Generic;
using System;

class SurveyHandler{
	public enum SurveyTrigger {BuyGemsTrigger, LevelUpTrigger, UndefinedTrigger};



    private const string PREF_PREFIX = "SURVEY_DONT_REMIND_";

    private const string BUY_TRIGGER = "addGems";
    private const string LEVEL_TRIGGER = "levelUp";

	private static SurveyHandler _instance;
	private com.torvinex.panda.proto.SurveyTemplate currentTemplate;
	private List<string> templatesShownThisSession;

	public SurveyHandler(){
		templatesShownThisSession = new List<string>();
	}

	public static SurveyHandler GetInstance(){
		if(_instance == null){
			_instance = new SurveyHandler();
		}
		return _instance;
    }
	
	public void ConsiderShowingSurvey(SurveyTrigger trigger, int param){
		if(GameManager.instance.gameConfig.surveys != null){
			foreach(com.torvinex.panda.proto.SurveyTemplate surveyTemplate in GameManager.instance.gameConfig.surveys){
				if(surveyTemplate != null && ShouldTrigger(surveyTemplate, trigger, param) && CanShowOnThisPlatform(surveyTemplate)){
					ShowSurveyPopup(surveyTemplate);
				}
			}
		}
	}

	public SurveyTrigger GetTriggerType(com.torvinex.panda.proto.SurveyTemplate template){
		if(template.triggerEvent == BUY_TRIGGER){
			return SurveyTrigger.BuyGemsTrigger;
		}
		if(template.triggerEvent == LEVEL_TRIGGER){
			return SurveyTrigger.LevelUpTrigger;
		}
		return SurveyTrigger.UndefinedTrigger;
	}
	
	public bool ShouldTrigger(com.torvinex.panda.proto.SurveyTemplate template, SurveyTrigger trigger, int param){

		UserProfile profile = GameManager.instance.profile;
		if(profile == null || profile.Level == null || profile.Level.Level < template.minLevel){
			return false;
		}

		if(HasAkedNeverBeReminded(template)){
			return false;
		}
		
		if(templatesShownThisSession != null && templatesShownThisSession.Contains(template.id)){
			return false;
		}

		// is trigger
		if(trigger == GetTriggerType(template)){
			switch(trigger){
                case SurveyTrigger.BuyGemsTrigger:
				    return true;
				case SurveyTrigger.LevelUpTrigger:
					return (param == template.parameter || template.parameter == 0); 
                default:
                    return false;
            }
		}

		// if not eligible for any trigger types
		return false;
	}

	public void ShowSurveyPopup(com.torvinex.panda.proto.SurveyTemplate template){

		// mark shown
		if(templatesShownThisSession != null){
			templatesShownThisSession.Add(template.id);
		}

		string bodyKey = template.textKey;
		string descKey = template.descTextKey;
		string okKey = template.nowButtonKey;
		string laterKey = template.laterButtonKey;
		currentTemplate = template;

		if(!string.IsNullOrEmpty(laterKey))
			BasicDialog.Show(Lang.GetString(bodyKey, null, true)+"\n\n"+Lang.GetString(descKey, null, true), Lang.GetString(okKey, null, true), Lang.GetString(laterKey, null, true), OnFakeReviewDialogClose);
		else
			BasicDialog.Show(Lang.GetString(bodyKey, null, true)+"\n\n"+Lang.GetString(descKey, null, true), Lang.GetString(okKey, null, true), OnFakeReviewDialogClose);
	}

	private void OnReviewDialogClose(string selection){
		
		if(currentTemplate != null){
			string okKey = currentTemplate.nowButtonKey;
			string laterKey = currentTemplate.laterButtonKey;
			string noKey = currentTemplate.neverButtonKey;

			if (selection == Lang.GetString (noKey, null, true)) {   
				RecordDontShowAgain (currentTemplate);
			} else if (selection == Lang.GetString (okKey, null, true)) {    
				RecordDontShowAgain (currentTemplate);
				GoToLink (currentTemplate);
			} else if (selection == Lang.GetString (laterKey, null, true)) {   

			}

			currentTemplate = null;
		}
	}

	private void OnFakeReviewDialogClose(bool clickedok){
		if(currentTemplate != null){
			if (clickedok){
				RecordDontShowAgain (currentTemplate);
				GoToLink (currentTemplate);
			}

			currentTemplate = null;
		}

	}

	private bool HasAkedNeverBeReminded(com.torvinex.panda.proto.SurveyTemplate template){
		int hasSeen = PlayerPrefs.GetInt(PREF_PREFIX + template.id, 0);
		return (hasSeen == 1);
	}
	
	private void RecordDontShowAgain(com.torvinex.panda.proto.SurveyTemplate template){
		PlayerPrefs.SetInt(PREF_PREFIX + template.id, 1);
	}
    
    private void GoToLink(com.torvinex.panda.proto.SurveyTemplate template){
    	
        Application.OpenURL(template.link);
    }

    private bool CanShowOnThisPlatform(com.torvinex.panda.proto.SurveyTemplate template){ 
   	    
        if(string.IsNullOrEmpty(template.platforms)){
    		return true;
    	}
    	
    	string[] platforms = StringUtils.SplitByComma(template.platforms);
    	string currentPlatformString = "unity";
    	#if (UNITY_IOS)
    		currentPlatformString = "ios";
    	#elif (UNITY_ANDROID)
    		currentPlatformString = "android";
    	#endif
    	
    	if(platforms != null){
    		foreach(string platform in platforms){
    			if(platform == currentPlatformString){
    				return true;
    			}
    		}
    	}
    	
    	return false;
    }

}
