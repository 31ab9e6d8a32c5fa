#if UNITY_EDITOR
#define DEBUGGING
#endif
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;

internal class TinyProfiler : IDisposable
{
    private string _name;
    private Stopwatch _stopWatch = new Stopwatch();

    public TinyProfiler(string name)
    {
        _name = name;
        _stopWatch.Start();
    }

    public void Dispose()
    {
        _stopWatch.Stop();
        string resultMessage = string.Format(Module1.nq<string>(4212673878u), _name, _stopWatch.ElapsedMilliseconds);
        Utility.Log(resultMessage);
    }
}
