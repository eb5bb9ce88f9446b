/*
 * Sends orders from MainForm to the FTP server used by the tests, whose files appear under
 * Profil.FtpRoot, and checks the server side and the form's state afterwards. Kepek makes distinct
 * images and Rendeles fills the form fields and the picture list. pbOke_Click then runs the whole
 * send before returning, with Valaszolo answering the dialogs it opens. Other tests call
 * createFTPDirectory, addToErrorLog and label50_Click directly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EnterpriseDT.Net.Ftp;
using Xunit;

namespace NetLabor.Tests
{
    /// <summary>Sending orders against the stand-in servers (stubs/servers.sh).</summary>
    public class OrderTests
    {
        static string[] Kepek(int db)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Seeding by count makes the pixels repeatable, while random noise keeps each file
            // distinct, so the byte comparison per index can tell them apart.
            Random r = new Random(db);
            return Enumerable.Range(1, db).Select(i =>
            {
                // The accent, the space and the parentheses make the upload go through name
                // conversion: "Kép (3).png" arrives as Kep__3_.png.
                string kep = Path.Combine(dir, "Kép (" + i + ").png");
                using (Bitmap b = new Bitmap(120, 90))
                {
                    for (int x = 0; x < b.Width; x++)
                        for (int y = 0; y < b.Height; y++)
                            b.SetPixel(x, y, Color.FromArgb(r.Next(256), r.Next(256), r.Next(256)));
                    b.Save(kep, ImageFormat.Png);
                }
                return kep;
            }).ToArray();
        }

        /// <summary>
        /// The caller owns the returned form and must dispose it.
        /// </summary>
        static MainForm Rendeles(string[] kepek)
        {
            MainForm f = new MainForm();
            f.Show();
            R.Get<TextBox>(f, "tbNev").Text = "Kovács Éva";
            // With 2 here the pictures land in the order's 2db subfolder, and the piece count
            // becomes 3 × 2 = 6.
            R.Get<TextBox>(f, "lKepSzam").Text = "2";
            R.Get<ArrayList>(f, "pictures").AddRange(kepek);
            return f;
        }

        [Fact]
        public void SendUploadsTheOrderAndRecordsIt()
        {
            Profil p = new Profil();
            string[] kepek = Kepek(3);
            using (MainForm f = Rendeles(kepek))
            using (Valaszolo koszonet = new Valaszolo(DialogResult.Yes))
            {
                Statusz statusz = R.Get<Statusz>(f, "statuszWnd");
                int fileSteps = 0;
                // Records the highest position the per-file bar reaches during transfers, so the
                // check below does not depend on its final state.
                R.Get<SecureFTPConnection>(f, "sFTP").BytesTransferred += delegate { fileSteps = Math.Max(fileSteps, R.Get<Framework.Controls.ProgressBar.ProgressBar>(statusz, "progressBarFile").Position); };
                R.Call(f, "pbOke_Click", f, EventArgs.Empty);

                Assert.Equal(1, koszonet.Koszonetek);
                Assert.Contains("Sikeres.", R.Get<RichTextBox>(statusz, "rtbStatusz").Text);
                // The overall bar ends at the number of pictures, 3.
                Assert.Equal(3, R.Get<Framework.Controls.ProgressBar.ProgressBar>(statusz, "progressBar").Position);
                Assert.True(fileSteps > 1);
                Assert.True(R.Get<PictureBox>(f, "pbOke").Enabled);
                // A successful send resets pictureCount to 0 and leaves pbOke enabled again.
                Assert.Equal(0, R.Get<int>(f, "pictureCount"));

                // Single also checks that the send made exactly one order folder.
                string order = Directory.GetDirectories(p.PartnerDir).Single();
                Assert.Contains("Kovács Éva", File.ReadAllText(Path.Combine(order, "userinfo.txt")));
                Assert.Contains("Kep__3_.png", File.ReadAllText(Path.Combine(order, "osszesito.txt")));
                for (int i = 1; i <= 3; i++)
                    Assert.Equal(File.ReadAllBytes(kepek[i - 1]), File.ReadAllBytes(Path.Combine(order, "2db", "Kep__" + i + "_.png")));

                Assert.Equal("6", R.Get<Label>(f, "lLeadottDB").Text);
                XmlNode saved = R.Get<XmlElement>(f, "savedOrders").SelectSingleNode("ORDER[ID=1]");
                // The saved order's DATE is the name of the server folder.
                Assert.Equal(Path.GetFileName(order), saved["DATE"].InnerText);
                // Saved items keep the original local names, not the converted ones.
                Assert.Equal("Kép (2).png", saved.SelectNodes("ITEMS/ITEM")[1].InnerText);
            }
        }

        [Fact]
        public void FailedPictureUploadCancelsTheOrderOnTheServer()
        {
            Profil p = new Profil();
            string[] kepek = Kepek(2);
            // The second picture is missing on disk, so its upload fails after userinfo.txt has
            // been sent.
            File.Delete(kepek[1]);
            using (MainForm f = Rendeles(kepek))
            {
                R.Call(f, "pbOke_Click", f, EventArgs.Empty);

                string order = Directory.GetDirectories(p.PartnerDir).Single();
                // Only userinfo.txt remains in the order folder, and nothing is saved locally.
                Assert.Equal(new[] { "userinfo.txt" }, Directory.GetFileSystemEntries(order).Select(Path.GetFileName));
                Assert.Equal(0, R.Get<int>(f, "maxSavedOrder"));
                Assert.False(R.Get<bool>(f, "uploadInProgress"));
                Assert.True(R.Get<PictureBox>(f, "pbOke").Enabled);
                Assert.Contains("Sikertelen!", R.Get<RichTextBox>(R.Get<Statusz>(f, "statuszWnd"), "rtbStatusz").Text);
            }
        }

        [Fact]
        public void FolderCreationAnsweredNoReturnsFalse()
        {
            new Profil();
            using (MainForm f = new MainForm())
            using (Valaszolo nem = new Valaszolo(DialogResult.No))
            {
                SecureFTPConnection sFTP = R.Get<SecureFTPConnection>(f, "sFTP");
                PictureBox pbOke = R.Get<PictureBox>(f, "pbOke");
                // Disabled first, so the check below shows the failure path enables it again.
                pbOke.Enabled = false;
                // Connected here because createFTPDirectory is called outside a send.
                sFTP.Connect();
                // The folder does not exist. Answering No makes the call return false after one
                // question and log an entry starting "MKDIR MAIN:".
                object ok = R.Call(f, "createFTPDirectory", "~/nincs_ilyen", "x", "Teszt", sFTP, new RichTextBox(), pbOke);
                Assert.False((bool)ok);
                Assert.Equal(1, nem.Kerdesek);
                Assert.True(pbOke.Enabled);
                Assert.Contains("MKDIR MAIN:~/nincs_ilyen", (string)R.Get<ArrayList>(f, "errorLog")[0]);
            }
        }

        [Fact]
        public void ErrorLogIsSentToThePartnerFolder()
        {
            Profil p = new Profil();
            // The partner folder must exist for the error log to be uploaded into it.
            Directory.CreateDirectory(p.PartnerDir);
            using (MainForm f = new MainForm())
            {
                R.Call(f, "addToErrorLog", "UPLOAD: teszt hiba", false);
                R.Call(f, "label50_Click", f, EventArgs.Empty);
                string sent = Directory.GetFiles(p.PartnerDir, "hibanaplo_*").Single();
                Assert.Contains("UPLOAD: teszt hiba", File.ReadAllText(sent));

                // Without the server the click only logs the failure.
                R.Get<SecureFTPConnection>(f, "sFTP").Password = "rossz";
                R.Call(f, "label50_Click", f, EventArgs.Empty);
                Assert.Contains("Hibanapló küldése sikertelen.", p.ProgramLog());
            }
        }
    }
}
