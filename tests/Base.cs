/*
 * What every test shares: a fresh engine stand-in and fresh static game state before each test,
 * as a new run of the game; tests run one at a time. The scenes come from the host's own builders
 * (example/Scenes.cs).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Base
{
    /// <summary>The scripts' static fields as they stand before any test has run.</summary>
    static readonly List<(FieldInfo f, object v)> initial = typeof(worldScr).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, copy(f.GetValue(null)))).ToList();

    static object copy(object v) => v is Array a ? a.Clone() : v;

    protected Base()
    {
        Host.reset();
        foreach (var (f, v) in initial) f.SetValue(null, copy(v));
    }

    /// <summary>A private field of a script, read as the engine's inspector would show it.</summary>
    protected static T field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

    protected static void send(GameObject g, string message, object arg = null) => g.SendMessage(message, arg);

    protected Level L;

    /// <summary>Level n with script T on an object of room 1, its refresher where it is one;
    /// w wires it before the scene wakes.</summary>
    protected T lv<T>(int n, Action<T> w = null) where T : Component
    {
        T c = null;
        Scenes.level(n, x =>
        {
            L = x;
            c = Scenes.make("o", x.room1).AddComponent<T>();
            if (c is refresher r) x.ws.refr = r;
            w?.Invoke(c);
        });
        return c;
    }

    /// <summary>The boot scene with its persistent objects, stepped into the menu.</summary>
    protected static void boot()
    {
        Scenes.install();
        Scenes.boot();
        Host.step();
    }
}
