/*
 * Gives the tests reflection access to the program's non-public members. It also provides a fresh
 * user profile per test with logging sent into it, and a timer that answers modal dialogs while a
 * blocking handler runs. R finds a field, property or method by name on an instance, or on a Type
 * for statics; Profil and Valaszolo are both built on it. Tests create the Profil before the form.
 * A Valaszolo must stay alive for the whole call that opens the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NetLabor;

// Forms under Mono crash at times when tests run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NetLabor.Tests
{
    /// <summary>Reaches the program's own (private) members.</summary>
    static class R
    {
        /// <summary>
        /// Includes non-public and static members, so private fields and static methods of the
        /// program are found as well.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly Type Program = typeof(MainForm).Assembly.GetType("NetLabor.Program");

        /// <summary>
        /// A Type argument selects that type's static members; any other object selects its own
        /// runtime type.
        /// </summary>
        static Type TypeOf(object o)
        {
            return o as Type ?? o.GetType();
        }

        /// <summary>
        /// Static members are reached with a null target, so a Type argument yields null here.
        /// </summary>
        static object Target(object o)
        {
            return o is Type ? null : o;
        }

        /// <summary>
        /// Looks for a field first, then a property. If neither exists, GetProperty returns null
        /// and the call throws NullReferenceException; a value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            FieldInfo f = TypeOf(o).GetField(name, All);
            return (T)(f != null ? f.GetValue(Target(o)) : TypeOf(o).GetProperty(name, All).GetValue(Target(o)));
        }

        /// <summary>
        /// Fields only; an unknown name throws NullReferenceException.
        /// </summary>
        public static void Set(object o, string name, object value)
        {
            TypeOf(o).GetField(name, All).SetValue(Target(o), value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Matches on name plus argument count. No match, or two overloads with the same count,
            // makes Single throw InvalidOperationException. Exceptions raised inside the method
            // come back wrapped in TargetInvocationException.
            MethodInfo m = TypeOf(o).GetMethods(All).Single(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(Target(o), args);
        }
    }

    /// <summary>
    /// A fresh user profile (XDG_CONFIG_HOME, Mono's ApplicationData) with the program log in it and,
    /// unless told otherwise, the default partner settings pointing at a partner folder of its own on
    /// the stand-in FTP server.
    /// </summary>
    class Profil
    {
        /// <summary>
        /// The NETLABOR_FTP_ROOT environment variable overrides the default folder where the FTP
        /// server's files are looked for.
        /// </summary>
        public static readonly string FtpRoot = Environment.GetEnvironmentVariable("NETLABOR_FTP_ROOT") ?? "/tmp/netlabor-ftp";
        public static readonly string InstallFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public readonly string Dir;
        public readonly string NetLabor;
        /// <summary>
        /// Eight random hex digits give each profile its own partner folder under FtpRoot, so one
        /// test never sees another test's uploads.
        /// </summary>
        public readonly string Partner = "teszt" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public Profil(bool partnerSettings = true)
        {
            // A new unique folder for each profile, so no settings or log carry over from an
            // earlier test.
            Dir = Path.Combine(Path.GetTempPath(), "netlabor_" + Guid.NewGuid().ToString("N"));
            NetLabor = Path.Combine(Dir, "Fujifilm", "NetLabor");
            // Changes the environment for the whole process until the next Profil; the assembly
            // attribute keeps tests serial, so no two tests share it at once.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
            // Without partner settings only XDG_CONFIG_HOME is moved, and the profile folder is
            // not even created.
            if (!partnerSettings)
                return;
            Directory.CreateDirectory(Path.Combine(NetLabor, "Log"));
            string defaults = File.ReadAllText(Path.Combine(InstallFolder, "partnerSettings.xml"));
            // Every quoted "mintalabor" in the installed defaults becomes this profile's partner
            // name, so the partner folder matches PartnerDir.
            File.WriteAllText(Path.Combine(NetLabor, "partnerSettings.xml"), defaults.Replace("\"mintalabor\"", "\"" + Partner + "\""));
            // The log path is set on the program's static field before enableLogging is called
            // with 9 and the test log file.
            R.Set(R.Program, "strLogPath", NetLabor + "/Log/");
            R.Call(R.Program, "enableLogging", 9, NetLabor + "/Log/teszt.log");
        }

        public string PartnerDir
        {
            get { return Path.Combine(FtpRoot, Partner); }
        }

        public string ProgramLog()
        {
            // Turns logging off before reading the file; it stays off for the rest of the process
            // unless another Profil turns it on.
            R.Call(R.Program, "disableLogging");
            return File.ReadAllText(NetLabor + "/Log/teszt.log");
        }
    }

    /// <summary>
    /// Answers the modal dialogs the program opens: chooseForm through its Igen or Nem button, the
    /// thank-you dialog through its OK button.
    /// </summary>
    class Valaszolo : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, which keeps running inside
        /// ShowDialog's modal loop, so it fires while the handler under test is blocked.
        /// </summary>
        readonly Timer timer = new Timer();
        public int Kerdesek;
        public int Koszonetek;

        public Valaszolo(DialogResult valasz)
        {
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // ToArray takes a snapshot, because answering a dialog closes it and changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray())
                {
                    if (f is chooseForm)
                    {
                        Kerdesek++;
                        // Any answer other than Yes clicks bNem.
                        R.Get<Button>(f, valasz == DialogResult.Yes ? "bIgen" : "bNem").PerformClick();
                    }
                    else if (f is tenkjuForm)
                    {
                        Koszonetek++;
                        // The thank-you dialog is closed by calling its click handler directly.
                        R.Call(f, "pBoxOK_Click", f, EventArgs.Empty);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Stops the timer; dialogs opened after this are left unanswered.
            timer.Dispose();
        }
    }
}
