// Stand-in for the rewarded-video ad network. It shows no video: it answers on a later frame,
// never inside the call that asks, and answers "not rewarded" unless a test sets willReward.
using System;
using System.Collections.Generic;

namespace Ads
{
    public static class RewardedVideo
    {
        /// <summary>Set only by a test's own call.</summary>
        public static bool willReward;

        private static readonly List<Action<bool>> pending = new List<Action<bool>>();

        /// <summary>onClosed gets whether the viewer earned the reward.</summary>
        public static void Show(string placement, Action<bool> onClosed)
        {
            Console.WriteLine("[Ads] rewarded video asked for " + placement);
            pending.Add(onClosed);
        }

        /// <summary>Called by the host's frame step: answers what was asked before it.</summary>
        internal static void Answer()
        {
            var asked = pending.ToArray();
            pending.Clear();
            foreach (var onClosed in asked) onClosed(willReward);
        }

        internal static void Reset()
        {
            willReward = false;
            pending.Clear();
        }
    }
}
