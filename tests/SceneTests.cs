/*
 * Base for the scene tests: its constructor runs before each test and restores a known starting
 * state, and its helpers wrap the host and engine calls the tests share.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes and presses buttons through the example host, as a user would.</summary>
public abstract class SceneTests
{
    protected SceneTests()
    {
        // PlayerPrefs is cleared first, and CarId and levelId are set after reset because reset
        // keeps them, so no selection carries over between tests.
        PlayerPrefs.DeleteAll();
        StaticVariables.reset();
        StaticVariables.CarId = 0;
        StaticVariables.levelId = 1;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    protected static void Load(string scene, params string[] commands)
    {
        Host.Start(scene);
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    protected static void Frame()
    {
        Engine.Frame(Host.FrameLength);
    }

    protected static GameObject Find(string name)
    {
        return Host.Find(name);
    }

    protected static bool On(string name)
    {
        // Uses activeInHierarchy, so an object counts as off whenever any of its parents is
        // inactive.
        return Host.Find(name).activeInHierarchy;
    }

    protected static string TextOf(string name)
    {
        return Host.Find(name).GetComponent<Text>().text;
    }

    protected static string Output(Action action)
    {
        // The previous writer is restored in finally, so a failing action never leaves Console
        // redirected for later tests.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
