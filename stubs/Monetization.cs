// Stand-in for the ads service (UnityEngine.Monetization): no network and no real ad. A placement is ready unless a
// run says otherwise; a shown ad prints a line and ends at once as finished.
using System;
using System.Collections.Generic;

namespace UnityEngine.Monetization
{
    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowAdPlacementContent
    {
        private readonly string placementId;
        internal ShowAdPlacementContent(string placementId) { this.placementId = placementId; }
        public void Show(Action<ShowResult> finishCallback)
        {
            EngineLoop.Print("[ad] " + placementId + " shown");
            finishCallback?.Invoke(ShowResult.Finished);
        }
    }

    public static class Monetization
    {
        /// <summary>Placements that a run has set unready (every other placement is ready).</summary>
        public static readonly HashSet<string> Unready = new HashSet<string>();
        public static bool IsReady(string placementId) { return !Unready.Contains(placementId); }
        public static ShowAdPlacementContent GetPlacementContent(string placementId)
        {
            return IsReady(placementId) ? new ShowAdPlacementContent(placementId) : null;
        }
    }
}
