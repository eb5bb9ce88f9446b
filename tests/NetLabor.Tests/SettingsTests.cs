/*
 * Tests PrivateSettings.SettingContainer: encrypted and plain writes read back by StorageKey,
 * defaults when the file is missing, and a failed write leaving the old file. It also covers
 * designer-style construction with working-folder and isolated storage, and the design-time editor
 * that keys a new Setting by its component name. The first three tests share File1, and each of
 * them writes before it reads.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Reflection;
using PrivateSettings;
using Xunit;

namespace PrivateSettings.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Static, so one path per test run, shared by every test in the class.
        /// </summary>
        static readonly string File1 = Path.Combine(Path.GetTempPath(), "settings_" + Guid.NewGuid().ToString("N") + ".xml");

        static SettingContainer Container(bool encrypted, params Setting[] settings)
        {
            SettingContainer c = new SettingContainer();
            c.FileName = File1;
            c.EncryptedStorage = encrypted;
            c.Settings.AddRange(settings);
            return c;
        }

        static Setting Setting(string key, string value)
        {
            Setting s = new Setting();
            s.StorageKey = key;
            s.CurrentValue = value;
            return s;
        }

        [Fact]
        public void EncryptedWriteReadsBackByStorageKeyAndFiresEvents()
        {
            // The ampersand and accented characters check escaping and encoding through the round
            // trip.
            string orders = "<ORDER><ID>1</ID><PARTNER>Fotó & Társa</PARTNER></ORDER>";
            SettingContainer writer = Container(true, Setting("usOrdersKey", orders), Setting("nevKey", "Kovács Éva"));
            int written = 0;
            writer.SettingWrite += delegate { written++; };
            writer.Write();
            // SettingWrite fires once per Write, not once per setting.
            Assert.Equal(1, written);
            // The encrypted file does not contain the stored text in plain form.
            Assert.DoesNotContain("Kovács", File.ReadAllText(File1));

            // The reader lists its settings in a different order from the writer, so values must
            // be matched by StorageKey, not by position.
            Setting nev = Setting("nevKey", "");
            Setting usOrders = Setting("usOrdersKey", "");
            SettingContainer reader = Container(true, nev, usOrders);
            int read = 0;
            reader.SettingRead += delegate { read++; };
            reader.Read();
            Assert.Equal(1, read);
            Assert.Equal(orders, usOrders.CurrentValue);
            Assert.Equal("Kovács Éva", nev.CurrentValue);
        }

        [Fact]
        public void PlainStorageHoldsTheValues()
        {
            Container(false, Setting("ftpFelhasznaloKey", "netlabor")).Write();
            // Plain storage writes each value in a currentValue attribute.
            Assert.Contains("currentValue=\"netlabor\"", File.ReadAllText(File1));

            Setting user = Setting("ftpFelhasznaloKey", "");
            Container(false, user).Read();
            Assert.Equal("netlabor", user.CurrentValue);

            // A write that fails on a setting without a key leaves the stored file as it was.
            string stored = File.ReadAllText(File1);
            // A setting with an empty key makes Write throw FormatException.
            Assert.Throws<FormatException>(() => Container(false, Setting("", "x"), user).Write());
            Assert.Equal(stored, File.ReadAllText(File1));
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            Setting s = Setting("aKey", "current");
            // A missing file replaces CurrentValue with DefaultValue, and SettingRead still fires
            // once.
            s.DefaultValue = "default";
            SettingContainer c = Container(true, s);
            // A fresh unique name, so the file surely does not exist.
            c.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            int read = 0;
            c.SettingRead += delegate { read++; };
            c.Read();
            Assert.Equal("default", s.CurrentValue);
            Assert.Equal(1, read);
        }

        [Fact]
        public void DesignerMadeContainerTakesItsProperties()
        {
            // As the forms designer makes it: through its IContainer, with FileName left at the default.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The working folder and profile are saved here and restored in finally, so later
            // tests see the process as before.
            string cwd = Environment.CurrentDirectory;
            string profile = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.CurrentDirectory = dir;
            // Mono keeps isolated storage under the profile: a fresh one, so no earlier run's file is read back.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            try
            {
                // With FileName left at its default, the write goes to settings.xml in the working
                // folder.
                SettingContainer c = new SettingContainer(new System.ComponentModel.Container());
                c.summary = "Leadott rendelések";
                c.EncryptedStorage = false;
                c.Settings.Add(Setting("aKey", "a"));
                c.Write();
                Assert.Equal("Leadott rendelések", c.summary);
                Assert.Contains("currentValue=\"a\"", File.ReadAllText(Path.Combine(dir, "settings.xml")));

                // With IsolatedStorage set, writes and reads go elsewhere: settings.xml still
                // holds "a" while the read returns "b".
                c.IsolatedStorage = true;
                c.Settings[0].CurrentValue = "b";
                c.Write();
                c.Settings[0].CurrentValue = "";
                c.Read();
                Assert.Equal("b", c.Settings[0].CurrentValue);
                Assert.Contains("currentValue=\"a\"", File.ReadAllText(Path.Combine(dir, "settings.xml")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", profile);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Hands out the same name for every component, so the expected key is known.
        /// </summary>
        class Names : INameCreationService
        {
            public string CreateName(IContainer container, Type type)
            {
                return "ftpJelszo";
            }

            public bool IsValidName(string name)
            {
                return true;
            }

            public void ValidateName(string name)
            {
            }
        }

        /// <summary>
        /// A minimal context that passes the container and service lookups through to the designer
        /// host.
        /// </summary>
        class Context : ITypeDescriptorContext
        {
            public IDesignerHost Host;
            public IContainer Container { get { return Host.Container; } }
            public object Instance { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
            public object GetService(Type serviceType) { return Host.GetService(serviceType); }
        }

        [Fact]
        public void DesignerEditorKeysANewSettingByItsName()
        {
            // A designer host as the forms designer gives one; Mono's CollectionEditor keeps the
            // context of the edit in its "context" field.
            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(INameCreationService), new Names());
            DesignSurface surface = new DesignSurface(services);
            // Loading a Form as the root component makes the designer host and its container
            // available.
            surface.BeginLoad(typeof(System.Windows.Forms.Form));
            Type editorType = typeof(Setting).Assembly.GetType("PrivateSettings.Design.SettingCollectionEditor");
            object editor = Activator.CreateInstance(editorType, typeof(SettingCollection));
            typeof(CollectionEditor).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(editor, new Context { Host = (IDesignerHost)surface.GetService(typeof(IDesignerHost)) });

            // CreateInstance is protected, hence the reflection; the name "ftpJelszo" plus "Key"
            // gives the expected StorageKey.
            Setting s = (Setting)editorType.GetMethod("CreateInstance", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { typeof(Setting) });
            Assert.Equal("ftpJelszoKey", s.StorageKey);
        }
    }
}
