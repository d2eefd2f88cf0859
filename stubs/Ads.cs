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

        private static readonly List<(int frame, Action<bool> onClosed)> pending = new List<(int, Action<bool>)>();

        /// <summary>onClosed gets whether the viewer earned the reward.</summary>
        public static void Show(string placement, Action<bool> onClosed)
        {
            Console.WriteLine("[Ads] rewarded video asked for " + placement);
            pending.Add((StandIn.Host.frame, onClosed));
        }

        internal static void Answer()
        {
            foreach (var ask in pending.ToArray())
            {
                if (ask.frame == StandIn.Host.frame) continue;
                pending.Remove(ask);
                ask.onClosed(willReward);
            }
        }

        internal static void Reset()
        {
            willReward = false;
            pending.Clear();
        }
    }
}
