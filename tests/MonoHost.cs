using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

namespace Tests
{
    /// <summary>
    /// Host glue for Mono only. The test host runs shadow copies of the assemblies, and Mono looks
    /// for SQLite.Interop.dll beside System.Data.SQLite.dll: it is copied there. Debian's
    /// System.Data.Entity.dll lacks the XSD resources that EF4 checks the model metadata against;
    /// EntityFramework.dll (6.4.4) carries the same ones. Mono has no PresentationCore, whose
    /// System.Windows.Visibility types DB.Node's screen-state field: the one enum is made here
    /// when DB.Node loads. EF4 asks System.Web whether it runs under ASP.NET; Mono's System.Web
    /// then puts its web configuration in place of the test config: that happens once here, and
    /// the test config is put back.
    /// </summary>
    static class MonoHost
    {
        static Assembly PresentationCore;

        static MonoHost()
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            string sqlite = Path.GetDirectoryName(Assembly.Load("System.Data.SQLite").Location);
            if (!File.Exists(Path.Combine(sqlite, "SQLite.Interop.dll")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLite.Interop.dll"), Path.Combine(sqlite, "SQLite.Interop.dll"));
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.")
                    ? Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EntityFramework.dll"))
                    : null;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                if (!e.Name.StartsWith("PresentationCore,"))
                    return null;
                if (PresentationCore == null)
                {
                    AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(e.Name), AssemblyBuilderAccess.Run);
                    EnumBuilder visibility = assembly.DefineDynamicModule("PresentationCore").DefineEnum("System.Windows.Visibility", TypeAttributes.Public, typeof(int));
                    visibility.DefineLiteral("Visible", 0);
                    visibility.DefineLiteral("Hidden", 1);
                    visibility.DefineLiteral("Collapsed", 2);
                    visibility.CreateType();
                    PresentationCore = assembly;
                }
                return PresentationCore;
            };
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object testConfig = configSystem.GetValue(null);
            Type.GetType("System.Web.Hosting.HostingEnvironment, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
                .GetMethod("MapPath").Invoke(null, new object[] { "~" });
            configSystem.SetValue(null, testConfig);
        }

        public static void Init() { }
    }
}
