using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Shared by the test projects that link it (<Compile Include="../Shared/Priv.cs" />).
// The forms run their handlers on the test thread; two tests building windows at once would share
// Mono's one X11 connection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Reaches the private fields and handlers of a form, as its own controls would.
static class Priv
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }
    public static void Set(object o, string name, object value) { o.GetType().GetField(name, All).SetValue(o, value); }
    public static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }

    // Runs the window's messages (the handlers that other threads Invoke) until done() holds.
    public static void Pump(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 30000) { Application.DoEvents(); Thread.Sleep(20); }
        Assert.True(done());
    }
}
