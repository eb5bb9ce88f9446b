/*
 * Runs the application's entry point inside a test with the registry's InstallFolder value pointed
 * at Profil.InstallFolder. An Application.Idle handler closes every MainForm so the message loop
 * ends and Main returns. The test then checks that exactly one MainForm appeared, that a Thumbnail
 * folder and a copy of partnerSettings.xml exist under p.NetLabor, and that one log file records
 * the install folder and the exit.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace NetLabor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensLogAndCopiesDefaultSettingsThenShowsMainForm()
        {
            Profil p = new Profil(false);
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\FenbeTro.\NetLabor");
            // The earlier value, or null if none was set, is kept so the finally block can restore
            // or delete it.
            object installFolder = key.GetValue("InstallFolder");
            key.SetValue("InstallFolder", Profil.InstallFolder);
            int shown = 0;
            EventHandler close = delegate
            {
                // ToArray takes a copy first, because Close removes forms from OpenForms while the
                // loop runs.
                foreach (MainForm f in Application.OpenForms.OfType<MainForm>().ToArray())
                {
                    shown++;
                    f.Close();
                }
            };
            Application.Idle += close;
            try
            {
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                // Unhooking the handler here stops it from closing forms in later tests.
                Application.Idle -= close;
                if (installFolder == null)
                    key.DeleteValue("InstallFolder");
                else
                    key.SetValue("InstallFolder", installFolder);
                key.Close();
                R.Call(R.Program, "disableLogging");
            }

            Assert.Equal(1, shown);
            Assert.True(Directory.Exists(Path.Combine(p.NetLabor, "Thumbnail")));
            Assert.Equal(File.ReadAllText(Path.Combine(Profil.InstallFolder, "partnerSettings.xml")),
                File.ReadAllText(Path.Combine(p.NetLabor, "partnerSettings.xml")));
            // Single fails if no log file or more than one log file matches the pattern.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(p.NetLabor, "Log"), "NetLabor_*.log").Single());
            Assert.Contains("Telepítési könyvtár: " + Profil.InstallFolder, log);
            Assert.Contains("Application exit.", log);
        }
    }
}
