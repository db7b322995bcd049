// Stand-in for the WebActivatorEx package, which no registry here serves: its two assembly attributes,
// and this assembly's own System.Web.PreApplicationStartMethod that runs them.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; private set; }
        public string MethodName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : Attribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; private set; }
        public string MethodName { get; private set; }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            // This stub reads start and shutdown attributes only from its own assembly, while the
            // WebActivatorEx package looks through all of the web application's assemblies.
            Assembly assembly = typeof(ActivationManager).Assembly;
            foreach (PreApplicationStartMethodAttribute start in assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
            {
                start.Type.GetMethod(start.MethodName).Invoke(null, null);
            }
            foreach (ApplicationShutdownMethodAttribute stop in assembly.GetCustomAttributes(typeof(ApplicationShutdownMethodAttribute), false))
            {
                MethodInfo method = stop.Type.GetMethod(stop.MethodName);
                AppDomain.CurrentDomain.DomainUnload += (sender, e) => method.Invoke(null, null);
            }
        }
    }
}
