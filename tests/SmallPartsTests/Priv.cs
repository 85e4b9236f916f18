using System.Reflection;

// Forms are built on one thread at a time: Mono's Windows Forms is not safe for parallel test classes.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SmallPartsTests
{
    // Reaches the private fields and handlers of a form, as its own controls would.
    static class Priv
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }
        public static void Set(object o, string name, object value) { o.GetType().GetField(name, All).SetValue(o, value); }
        public static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }
    }
}
