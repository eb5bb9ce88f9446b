/*
 * Tests the submitted-orders page of MainForm. Three ORDER records are seeded into
 * userSettings.xml through SettingContainer, then the page is walked with the first, previous,
 * next and last handlers. Orders are deleted while Valaszolo answers the confirmation dialog. The
 * deletion test then builds a second form to check that the rewritten file is read back with the
 * IDs renumbered.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using PrivateSettings;
using Xunit;

namespace NetLabor.Tests
{
    public class LeadottTests
    {
        static string UserSettings(Profil p)
        {
            return Path.Combine(p.NetLabor, "userSettings.xml");
        }

        /// <summary>Three submitted orders in userSettings.xml, written through the component.</summary>
        static Profil HaromRendeles()
        {
            Profil p = new Profil();
            SettingContainer c = new SettingContainer();
            // The form is expected to read this profile's userSettings.xml, so the seeded file
            // goes there.
            c.FileName = UserSettings(p);
            Setting orders = new Setting();
            // The form reads its orders under this key, as the assertions below rely on.
            orders.StorageKey = "usOrdersKey";
            // For each i the record has ID i, SUMPIECE 2·i, SUMPRICE 100·i, PARTNER "Labor i" and
            // item kepi.jpg. The day and the last digit of DATE also carry i, while TRANSFER and
            // TRANSFERPRICE are the same for all three. For i = 3 that gives 6 pieces and 300.
            orders.CurrentValue = string.Concat(Enumerable.Range(1, 3).Select(i =>
                "<ORDER><ID>" + i + "</ID><DATE>2026010" + i + "_10203" + i + "</DATE><PARTNER>Labor " + i + "</PARTNER>" +
                "<SUMPIECE>" + 2 * i + "</SUMPIECE><SUMPRICE>" + 100 * i + "</SUMPRICE><TRANSFER>posta</TRANSFER>" +
                "<TRANSFERPRICE>990</TRANSFERPRICE><ITEMS><ITEM>kep" + i + ".jpg</ITEM></ITEMS></ORDER>"));
            c.Settings.Add(orders);
            c.Write();
            return p;
        }

        static string Datum(MainForm f)
        {
            return R.Get<Label>(f, "lLeadottDatum").Text;
        }

        [Fact]
        public void SubmittedOrdersShowOneAtATime()
        {
            HaromRendeles();
            using (MainForm f = new MainForm())
            {
                // Opening the page shows the last order, ID 3: piece count 6, SUMPRICE with " Ft"
                // appended, and DATE's yyyyMMdd_HHmmss shown as dotted date and colon time.
                R.Call(f, "topClick", R.Get<PictureBox>(f, "pBoxLeadottRendelesek"), EventArgs.Empty);
                Assert.Equal("2026.01.03 10:20:33", Datum(f));
                Assert.Equal("Labor 3", R.Get<Label>(f, "lLeadottPartner").Text);
                Assert.Equal("6", R.Get<Label>(f, "lLeadottDB").Text);
                Assert.Equal("300 Ft", R.Get<Label>(f, "lLeadottAr").Text);
                Assert.Equal("posta", R.Get<Label>(f, "lLeadottSzallitasiMod").Text);
                Assert.Equal("990", R.Get<Label>(f, "lLeadottSzallitasiKoltseg").Text);
                Assert.Equal("kep3.jpg", R.Get<TextBox>(f, "tbLeadottKepek").Text.Trim());

                // Previous on the first order and Next on the last one leave the view where it is:
                // navigation stops at both ends and does not wrap.
                R.Call(f, "pBoxLeadottElso_Click", f, EventArgs.Empty);
                Assert.Equal("2026.01.01 10:20:31", Datum(f));
                R.Call(f, "pBoxLeadottElozo_Click", f, EventArgs.Empty);
                Assert.Equal("2026.01.01 10:20:31", Datum(f));
                R.Call(f, "pBoxLeadottKovetkezo_Click", f, EventArgs.Empty);
                Assert.Equal("2026.01.02 10:20:32", Datum(f));
                R.Call(f, "pBoxLeadottUtolso_Click", f, EventArgs.Empty);
                Assert.Equal("2026.01.03 10:20:33", Datum(f));
                R.Call(f, "pBoxLeadottKovetkezo_Click", f, EventArgs.Empty);
                Assert.Equal("2026.01.03 10:20:33", Datum(f));
            }
        }

        [Fact]
        public void DeleteAskedAndAnsweredRenumbersAndRewritesTheFile()
        {
            Profil p = HaromRendeles();
            using (MainForm f = new MainForm())
            {
                // The page opens on order 3, so Previous selects the middle order as the one to
                // delete.
                R.Call(f, "pBoxLeadottElozo_Click", f, EventArgs.Empty);
                using (Valaszolo nem = new Valaszolo(DialogResult.No))
                    R.Call(f, "pbLeadottTorles_Click", f, EventArgs.Empty);
                // Answering No leaves the count of saved orders at 3.
                Assert.Equal(3, R.Get<int>(f, "maxSavedOrder"));

                using (Valaszolo igen = new Valaszolo(DialogResult.Yes))
                {
                    R.Call(f, "pbLeadottTorles_Click", f, EventArgs.Empty);
                    // Exactly one confirmation per delete call.
                    Assert.Equal(1, igen.Kerdesek);
                }
                // After order 2 is removed the page shows what was order 3.
                Assert.Equal("2026.01.03 10:20:33", Datum(f));
            }

            // A restart reads the rewritten file: the old order 3 is now order 2.
            using (MainForm f = new MainForm())
            {
                // The new form has read the rewritten file: IDs run 1 and 2, with the dates of the
                // old orders 1 and 3.
                XmlElement saved = R.Get<XmlElement>(f, "savedOrders");
                Assert.Equal(new[] { "1|20260101_102031", "2|20260103_102033" },
                    saved.SelectNodes("ORDER").Cast<XmlNode>().Select(o => o["ID"].InnerText + "|" + o["DATE"].InnerText));
                Assert.Equal(2, R.Get<int>(f, "maxSavedOrder"));

                using (new Valaszolo(DialogResult.Yes))
                {
                    // Two deletes empty the list; the date label goes blank and the first and
                    // delete buttons are hidden.
                    R.Call(f, "pbLeadottTorles_Click", f, EventArgs.Empty);
                    R.Call(f, "pbLeadottTorles_Click", f, EventArgs.Empty);
                }
                Assert.Equal("", Datum(f));
                Assert.False(R.Get<PictureBox>(f, "pBoxLeadottElso").Visible);
                Assert.False(R.Get<PictureBox>(f, "pbLeadottTorles").Visible);
            }
        }

        [Fact]
        public void QuestionCountsDownAndAnswersYes()
        {
            using (chooseForm q = new chooseForm("Újra?", false))
            {
                Label lTimer = R.Get<Label>(q, "lTimer");
                // The countdown starts at 2. With timerAuto enabled the form counts lTimer down to
                // 0 and closes itself with Yes, so ShowDialog returns without a Valaszolo.
                lTimer.Text = "2";
                R.Get<Timer>(q, "timerAuto").Enabled = true;
                Assert.Equal(DialogResult.Yes, q.ShowDialog());
                Assert.Equal("0", lTimer.Text);
            }
        }
    }
}
