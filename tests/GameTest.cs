/*
 * Resets shared static state by reflection and seeds Random before every test, which is why
 * parallel runs are turned off.
 */
using System.Reflection;
using LFrame.Unity.Framework.Scripts.Core;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets an empty host, fresh managers and the example's scene.</summary>
public abstract class GameTest
{
    protected readonly Scene s;

    protected GameTest()
    {
        Host.Reset();
        foreach (var type in typeof(Launch).Assembly.GetTypes())
        {
            if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>))
            {
                // Only types whose direct base is Singleton<T> are cleared, each through the
                // static field of its own closed generic base.
                type.BaseType.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }
        UnityEngine.Random.InitState(1);
        s = Scene.Build();
    }
}
