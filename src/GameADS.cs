using UnityEngine.Events;
using UnityEngine.Monetization;

/// <summary>
/// The game's ads, over the ads service: a rewarded video whose callback runs once it has been
/// watched to the end, and a plain video.
/// </summary>
public class GameADS
{
    public static bool IsReadyRewarded
    {
        get { return Monetization.IsReady("rewardedVideo"); }
    }

    public static void ShowRewarded(UnityAction callback)
    {
        ShowAdPlacementContent content = Monetization.GetPlacementContent("rewardedVideo");
        if (content == null)
        {
            return;
        }
        content.Show(delegate (ShowResult result)
        {
            if (result == ShowResult.Finished && callback != null)
            {
                callback();
            }
        });
    }

    public static void ShowVideo()
    {
        ShowAdPlacementContent content = Monetization.GetPlacementContent("video");
        if (content != null)
        {
            content.Show(null);
        }
    }
}
