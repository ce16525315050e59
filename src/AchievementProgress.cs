/*
 * Keeps local progress for each achievement id. GetProgress searches the list one entry at a time;
 * when no entry matches, it creates a new one at zero, stores it and returns it, so a lookup never
 * returns null and each id gets one entry.
 */
using System.Collections.Generic;
using UnityEngine;

internal class AchievementProgress {
    public string achievementId;
    public bool completed;
    public double percentComplete;

    public AchievementProgress (string id) {
        achievementId = id;
    }
}

internal class AchievementProgressList {
    private List <AchievementProgress> progress;

    public AchievementProgressList () {
        progress = new List<AchievementProgress>();
    }

    public AchievementProgress GetProgress(string achievementId) {
        foreach (AchievementProgress p in progress) {
            if (p.achievementId == achievementId) {
                return p;
            }
        }
        AchievementProgress newProgress = new AchievementProgress(achievementId);
        progress.Add ( newProgress );
        return newProgress;
    }
}
