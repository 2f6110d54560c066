// Stand-in for the part of System.Runtime.InteropServices.Marshal that the add-in calls. Outlook's
// objects are plain objects here, and Mono's ReleaseComObject throws for anything that is not a COM
// object. This file is compiled into the add-in, so its calls bind here (warning CS0436, expected);
// the framework's own Marshal is reached through reflection.
namespace System.Runtime.InteropServices
{
    using System.Reflection;

    internal static class Marshal
    {
        static readonly Type Real = typeof(GCHandle).Assembly.GetType("System.Runtime.InteropServices.Marshal");

        static object Call(string name, Type argType, object arg)
        {
            return Real.GetMethod(name, new[] { argType }).Invoke(null, new[] { arg });
        }

        public static int ReleaseComObject(object o)
        {
            if (o == null || !(bool)Call("IsComObject", typeof(object), o))
                return 0;
            return (int)Call("ReleaseComObject", typeof(object), o);
        }

        public static int SizeOf(object structure)
        {
            return (int)Call("SizeOf", typeof(object), structure);
        }
    }
}
