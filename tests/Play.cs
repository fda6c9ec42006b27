using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets a save folder and a console of its own.
public abstract class Play : IDisposable
{
    protected readonly StringWriter console = new StringWriter();
    private readonly TextWriter standardOut = Console.Out;

    protected Play()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(console);
    }

    public void Dispose()
    {
        Console.SetOut(standardOut);
        Directory.Delete(Application.persistentDataPath, true);
    }
}
