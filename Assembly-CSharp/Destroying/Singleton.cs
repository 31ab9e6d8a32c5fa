#if UNITY_EDITOR
#define DEBUGGING
#endif
using System;
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;

public class Singleton<T> where T : new()
{
    protected static T _singleton = default(T) == null ? Activator.CreateInstance<T>() : default(T);
    public static T Get()
    {
        return _singleton;
    }
}
