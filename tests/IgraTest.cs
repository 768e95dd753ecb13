using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh engine and empty preferences in one data folder for the whole run;
/// an error the engine logged fails the test.
/// </summary>
public abstract class IgraTest : IDisposable
{
    static readonly string fascikla = Path.Combine(Path.GetTempPath(), "igra-testovi-" + Environment.ProcessId);

    protected IgraTest()
    {
        Domacin.Resetuj();
        if (Directory.Exists(fascikla)) Directory.Delete(fascikla, true);
        Domacin.PersistentDataPath = fascikla;
        Domacin.IspisujLog = false;
        Domacin.Seme(7);
    }

    public virtual void Dispose()
    {
        Assert.Empty(Domacin.Greske);
    }

    protected static void Korak(int frejmova = 1)
    {
        for (int i = 0; i < frejmova; i++) Domacin.Korak(1f / 60f);
    }

    protected static void Cekaj(float sekunde)
    {
        Domacin.Cekaj(sekunde, 1f / 60f);
    }
}
