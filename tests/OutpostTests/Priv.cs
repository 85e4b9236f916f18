using System.Reflection;

namespace OutpostTests
{
    // Reaches the private fields and handlers of a form, as its own controls would.
    static class Priv
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }
        public static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }
    }
}
