/*
 * Keeps a list of the labels that use each dynamic Unity Font and tells every live label when that
 * font's texture is rebuilt. TrackFont adds a label to the list. The first time a font is seen,
 * TrackFont also creates its list and hooks one rebuild callback. StopTrackingFont removes the
 * label again. The font map is static and shared, while the singleton returned by instance is
 * created on demand.
 */
using UnityEngine;
using System.Collections.Generic;

public delegate void FontTextureRebuiltDelegate();

public class DynamicFontTrackerUtil {
    private static DynamicFontTrackerUtil _instance = null;

	private static Dictionary<Font, object> fonts;

	public DynamicFontTrackerUtil() {

	}

	public static void EnsureInit() {
		if(_instance == null) {
			_instance = new DynamicFontTrackerUtil();
		}
	}

	public static DynamicFontTrackerUtil instance {
		get {
			EnsureInit();
			return _instance;
		}
	}
	
	public void TrackFont (UIFont font, UILabel label) {
        if (font != null && font.dynamicFont != null)
        {
			if(fonts == null) {
				fonts = new Dictionary<Font, object>();
			}

			List<UILabel> labels = null;

			// The callback is attached only when a font's list is first created, so each font gets
			// one handler no matter how many labels track it.
			if(!fonts.ContainsKey(font.dynamicFont)) {
				labels = new List<UILabel>();
				fonts[font.dynamicFont] = labels;
				// If we're tracking a dynamic font, register for font rebuild callbacks.
				// If we're tracking a legacy asset based font, don't bother.
				if(font.dynamicFont != null)
				{
                        font.dynamicFont.textureRebuildCallback += () => {
                            // Looks the list up when the rebuild happens instead of capturing it,
                            // so labels added later are notified too; null entries are skipped.
                            List<UILabel> theLabels = (fonts[font.dynamicFont] as List<UILabel>);
					    if (theLabels != null) {
						    for (var i = 0; i < theLabels.Count; ++i) {
							    if (theLabels[i] != null) { //check for null object
								    theLabels[i].OnFontChanged();
							    }
						    }
					    }
                        };
				}
			} else {
				labels = (fonts[font.dynamicFont] as List<UILabel>);
			}

			if(labels != null) {
				labels.Add(label);
			}
        }
	}

	public void StopTrackingFont (UIFont font, UILabel label) {
        if (font != null && font.dynamicFont != null && fonts != null && fonts.ContainsKey(font.dynamicFont) ) {
			var labels = (fonts[font.dynamicFont] as List<UILabel>);
			// TrackFont can add the same label more than once, so every copy is removed; the
			// font's entry and its callback stay even when the list is empty.
			while(labels.Contains(label)) {
				labels.Remove(label);
			}
		}
	}
}
