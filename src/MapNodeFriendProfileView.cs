/*
 * Manages a stack of frames at a map node. The first frame may show a reward icon and the
 * remaining frames show friends' pictures, with labels for the friend count and first names.
 * AddDiamondReward or AddUnlockTemplate must run before AddFriendProfiles, because
 * AddFriendProfiles skips frames already in use. Tapping the node toggles an unfolded state:
 * frames tween upward, names appear, and a popup shows the unlocked entity or the diamonds.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using Holoville.HOTween;
using UnityEngine;

public class MapNodeFriendProfileView : MonoBehaviour
{
    public List<MapNodeFriendProfileFrame> frames;
    public tk2dTextMesh count;
    public tk2dTextMesh names;
    private List<CombinedProfile> profiles;
    private List<Vector3> startPositions;
    private NodeTemplate nodeTemplate;
    /// <summary>
    /// Toggled on each tap; names are shown only while it is true.
    /// </summary>
    private bool unfolded = false;

    private int diamonds = 0;

    public MapNodeFriendProfileView()
    {
    }

    public void Start()
    {
        
    }

    public void AddDiamondReward(int diamondReward)
    {
        diamonds = diamondReward;

        if (frames.Count > 0)
        {
            frames[0].SetDiamondReward(diamondReward);
        }

        UpdateCount();
        UpdateNames();
    }

    public void AddUnlockTemplate(NodeTemplate nodeTemplate, EntityTemplate unlockTemplate)
    {
        this.nodeTemplate = nodeTemplate;
        if (frames.Count > 0)
        {
            frames[0].SetUnlockTemplate(unlockTemplate);
        }

        UpdateCount();
        UpdateNames();
    }

    public void AddFriendProfiles(List<CombinedProfile> friends)
    {
        // Start positions are recorded for every frame, including in-use ones, so index i in the
        // unfold tween matches the frames list.
        profiles = friends;
        int i = 0;
        startPositions = new List<Vector3>();
        foreach (MapNodeFriendProfileFrame frame in frames)
        {
            startPositions.Add(frame.transform.localPosition);
            if (!frame.IsInUse())
            {
                // i counts only free frames. With three frames, a reward in frame 0 and one
                // friend, frame 1 shows that friend and frame 2 is hidden.
                if (i < profiles.Count)
                {
                    CombinedProfile profile = profiles[i];
                    frame.SetFriendProfile(profile);
                    frame.gameObject.SetActive(true);
                }
                else
                {
                    frame.gameObject.SetActive(false);
                }
                i++;
            }
        }

        UpdateCount();
        UpdateNames();
    }

    private void UpdateCount()
    {
        // The count shows only for more than one friend: 3 friends give "x3", and a single friend
        // gives an empty label.
        if (profiles != null && profiles.Count > 1)
        {
            count.text = "x" + profiles.Count;
        }
        else
        {
            count.text = string.Empty;
        }
        count.Commit();
    }

    private void UpdateNames()
    {
        string text = string.Empty;
        if (unfolded && profiles != null && profiles.Count > 0)
        {
            foreach (CombinedProfile profile in profiles)
            {
                // Uses the text before the first space as the first name. A leading space or no
                // space keeps the whole name.
                int firstSpaceIndex = profile.fullName.IndexOf(" ");
                if (firstSpaceIndex > 0)
                {
                    text += profile.fullName.Substring(0, profile.fullName.IndexOf(" "));
                }
                else
                {
                    text += profile.fullName;
                }
                text += ", ";
            }
            // Safe because Count > 0 guarantees at least one ", " was appended. For example, "Ann,
            // Bo, " becomes "Ann, Bo".
            text = text.Substring(0, text.Length - 2);   // remove last ", "
        }

        names.text = text;
        names.Commit();
    }

    public void OnMouseUpAsButton()
    {
        // Taps that land on UI elements are ignored without toggling.
        if (RootUI.IsTouchHittingUI())
        {
            return;
        }

        int i = 0;
        unfolded = !unfolded;
        // Before AddFriendProfiles runs there are no start positions, so the state still toggles
        // but no frame moves.
        if (frames != null && startPositions != null)
        {
            foreach (MapNodeFriendProfileFrame frame in frames)
            {
                float duration = 0.3f;
                Vector3 target = startPositions[i];
                if (unfolded)
                {
                    // Frame i rises i * 0.95 units, so the third frame ends 1.9 above its start.
                    // Folding tweens every frame back to its recorded position.
                    target.y += i * 0.95f;
                }

                TweenParms tween = new TweenParms();
                tween.Prop("localPosition", target, false);
                tween.Ease(EaseType.Linear);
                HOTween.To(frame.transform, duration, tween);

                i++;
            }
        }

        UpdateNames();

        // A node template takes precedence: the diamonds popup shows only when no template was
        // set.
        if (nodeTemplate != null)
        {
            EntityTemplate unlockedEntityTemplate = NodeTemplateHelper.FindTemplateUnlockedByRewardToken(nodeTemplate);
            if (unlockedEntityTemplate != null)
            {
                EntityUnlockedPopup.Show(unlockedEntityTemplate, null, false);
            }
        }
        else if (diamonds > 0)
        {
            EntityUnlockedPopup.ShowDiamonds(diamonds, null, false);
        }
    }
}
