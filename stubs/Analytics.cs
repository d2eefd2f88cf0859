// Stand-in for the analytics service: keeps and prints what it was sent.
using System;
using System.Collections.Generic;

namespace Analytics
{
    public static class AnalyticsService
    {
        public static readonly List<KeyValuePair<string, int>> sent = new List<KeyValuePair<string, int>>();

        public static void Send(string eventId, int value)
        {
            sent.Add(new KeyValuePair<string, int>(eventId, value));
            Console.WriteLine($"[Analytics] {eventId} = {value}");
        }
    }
}
