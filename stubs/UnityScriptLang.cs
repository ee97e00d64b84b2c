// Stand-in for UnityScript.Lang.dll, the UnityScript runtime: its late-bound call, which hands on
// to the Boo runtime stand-in (UnityScript's runtime is built on Boo's).
using System;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
            Boo.Lang.Runtime.RuntimeServices.Invoke(target, name, args);
    }
}
