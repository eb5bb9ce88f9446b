using System;
using System.IO;
using PrivateSettings;
using Xunit;

namespace PrivateSettings.Tests
{
    public class SettingsTests
    {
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
            string orders = "<ORDER><ID>1</ID><PARTNER>Fotó & Társa</PARTNER></ORDER>";
            SettingContainer writer = Container(true, Setting("usOrdersKey", orders), Setting("nevKey", "Kovács Éva"));
            int written = 0;
            writer.SettingWrite += delegate { written++; };
            writer.Write();
            Assert.Equal(1, written);
            Assert.DoesNotContain("Kovács", File.ReadAllText(File1));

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
            Assert.Contains("currentValue=\"netlabor\"", File.ReadAllText(File1));

            Setting user = Setting("ftpFelhasznaloKey", "");
            Container(false, user).Read();
            Assert.Equal("netlabor", user.CurrentValue);
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            Setting s = Setting("aKey", "current");
            s.DefaultValue = "default";
            SettingContainer c = Container(true, s);
            c.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            int read = 0;
            c.SettingRead += delegate { read++; };
            c.Read();
            Assert.Equal("default", s.CurrentValue);
            Assert.Equal(1, read);
        }
    }
}
