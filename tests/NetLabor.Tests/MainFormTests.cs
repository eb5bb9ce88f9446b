/*
 * Drives MainForm's private handlers through R. It covers menu navigation, paging of the picture
 * selection, the window buttons, the terms text and links, the thank-you dialog and file-name
 * conversion. Menu highlighting is checked through PictureBox images, compared by reference: a lit
 * item shows its ErrorImage, an unlit one its InitialImage. Each form test first creates a Profil,
 * so the form's settings and log go to a fresh profile folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NetLabor.Tests
{
    public class MainFormTests
    {
        static string VisiblePage(MainForm f)
        {
            // Single also checks that exactly one page is visible; none or several make it throw.
            return R.Get<Panel[]>(f, "pages").Single(p => p.Visible).Name;
        }

        [Fact]
        public void MenuHandlersShowTheirPagesAndMarkTheItem()
        {
            new Profil();
            using (MainForm f = new MainForm())
            {
                // The form is shown because a control reports Visible only while its parents are
                // shown too.
                f.Show();
                Assert.Equal("pUdvozlo", VisiblePage(f));
                R.Call(f, "WelcomeOK_Click", f, EventArgs.Empty);
                Assert.Equal("pSzemelyesAdatok", VisiblePage(f));
                PictureBox szemelyes = R.Get<PictureBox>(f, "pBoxSzemelyesAdatok");
                Assert.Same(szemelyes.ErrorImage, szemelyes.Image);

                R.Call(f, "leftClick", R.Get<PictureBox>(f, "pBoxKivalasztas"), EventArgs.Empty);
                Assert.Equal("pKivalasztas", VisiblePage(f));
                // Moving to another page puts the previous item back to its unlit image.
                Assert.Same(szemelyes.InitialImage, szemelyes.Image);
                R.Call(f, "pBoxKivalsztasTovabb_Click", f, EventArgs.Empty);
                Assert.Equal("pParameterek", VisiblePage(f));
                // These MouseClick handlers get null event arguments, which works only because
                // they don't read them.
                R.Call(f, "pboxParameterekTovabb_MouseClick", f, null);
                Assert.Equal("pFeltetelek", VisiblePage(f));
                R.Call(f, "pBoxParameterekVissza_MouseClick", f, null);
                Assert.Equal("pKivalasztas", VisiblePage(f));
                R.Call(f, "topClick", R.Get<PictureBox>(f, "pBoxLeadottRendelesek"), EventArgs.Empty);
                Assert.Equal("pLeadott", VisiblePage(f));

                // Hovering another item lights it; leaving it lights the active one again.
                PictureBox parameterek = R.Get<PictureBox>(f, "pBoxParameterek");
                PictureBox leadott = R.Get<PictureBox>(f, "pBoxLeadottRendelesek");
                // Hovering lights the hovered item and unlights the active one; leaving reverses
                // both.
                R.Call(f, "leftMenu_MouseEnter", parameterek, EventArgs.Empty);
                Assert.Same(parameterek.ErrorImage, parameterek.Image);
                Assert.Same(leadott.InitialImage, leadott.Image);
                R.Call(f, "leftMenu_MouseLeave", parameterek, EventArgs.Empty);
                Assert.Same(parameterek.InitialImage, parameterek.Image);
                Assert.Same(leadott.ErrorImage, leadott.Image);
            }
        }

        [Fact]
        public void SelectionShows18PicturesAPageAndPagesOnlyPastThat()
        {
            new Profil();
            // One small PNG is reused as every picture.
            string kep = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(40, 30))
                b.Save(kep, ImageFormat.Png);
            using (MainForm f = new MainForm())
            {
                f.Show();
                R.Call(f, "leftClick", R.Get<PictureBox>(f, "pBoxKivalasztas"), EventArgs.Empty);
                ArrayList pictures = R.Get<ArrayList>(f, "pictures");
                PictureBox[] boxes = R.Get<PictureBox[]>(f, "pictureBoxes");
                Label oldal = R.Get<Label>(f, "lOldal");
                PictureBox kovetkezo = R.Get<PictureBox>(f, "pBoxKivalaszatsKovetkezo");
                // What adding pictures through the file dialog does.
                pictures.AddRange(Enumerable.Repeat(kep, 40).ToArray());
                R.Call(f, "refreshPictures");
                R.Call(f, "changeKivalasztasGombStatusz", true);
                // 40 pictures at 18 per page make 3 pages (18 + 18 + 4); the label reads
                // total/current.
                Assert.Equal("3/1. oldal", oldal.Text);
                Assert.True(kovetkezo.Visible);
                // Box 17, the eighteenth slot, holds a picture on page 1, so it isn't showing its
                // ErrorImage.
                Assert.NotSame(boxes[17].ErrorImage, boxes[17].Image);

                R.Call(f, "pBoxKivalaszatsKovetkezo_Click", f, EventArgs.Empty);
                Assert.Equal("3/2. oldal", oldal.Text);
                R.Call(f, "pBoxKivalasztasUtolso_Click", f, EventArgs.Empty);
                Assert.Equal("3/3. oldal", oldal.Text);
                // The last page holds 40 − 36 = 4 pictures: boxes 0–3 are filled and box 4 shows
                // the ErrorImage of an empty slot.
                Assert.NotSame(boxes[3].ErrorImage, boxes[3].Image);
                Assert.Same(boxes[4].ErrorImage, boxes[4].Image);
                R.Call(f, "pBoxKivalaszatsKovetkezo_Click", f, EventArgs.Empty);
                Assert.Equal("3/3. oldal", oldal.Text);
                R.Call(f, "pBoxKivalasztasElozo_Click", f, EventArgs.Empty);
                Assert.Equal("3/2. oldal", oldal.Text);
                R.Call(f, "pBoxKivalasztasElso_Click", f, EventArgs.Empty);
                Assert.Equal("3/1. oldal", oldal.Text);

                // Leaving exactly 36 pictures gives 2 full pages. The last-page handler recounts
                // from the list itself, without a call to refreshPictures.
                pictures.RemoveRange(36, 4);
                R.Call(f, "pBoxKivalasztasUtolso_Click", f, EventArgs.Empty);
                Assert.Equal("2/2. oldal", oldal.Text);

                // Down to 18 the buttons hide and the view goes back to the first page.
                pictures.RemoveRange(18, 18);
                R.Call(f, "refreshPictures");
                R.Call(f, "changeKivalasztasGombStatusz", false);
                Assert.False(kovetkezo.Visible);
                Assert.Equal("1/1. oldal", oldal.Text);
                Assert.NotSame(boxes[0].ErrorImage, boxes[0].Image);
            }
        }

        [Fact]
        public void WindowButtonsMinimiseAndClose()
        {
            new Profil();
            using (MainForm f = new MainForm())
            {
                // Without a window manager Mono reads the state back from the X server, so it is
                // checked before the window is shown.
                R.Call(f, "pBoxMinimalizalas_Click", f, EventArgs.Empty);
                Assert.Equal(FormWindowState.Minimized, f.WindowState);
                f.Show();
                // Closing disposes the form. The using block's later Dispose on an already
                // disposed form does nothing.
                R.Call(f, "pBoxClose_Click", f, EventArgs.Empty);
                Assert.True(f.IsDisposed);
            }
        }

        [Fact]
        public void TermsComeFromPartnerSettingsAndLinksOpenInTheBrowser()
        {
            new Profil();
            string opened = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string browser = opened + ".sh";
            // The script appends its first argument as a line to the file named opened, recording
            // every link the form opens.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            // The form is expected to open links through the program named in BROWSER.
            Environment.SetEnvironmentVariable("BROWSER", browser);
            using (MainForm f = new MainForm())
            {
                // The terms text comes from the partner settings file that Profil wrote.
                Assert.Equal("A kész képeket 3 munkanapon belül postán küldjük. A szállítási költség 990 Ft.", R.Get<TextBox>(f, "lbSzallitasiFeltetelek").Text);
                R.Call(f, "llArInfo_LinkClicked", f, null);
                R.Call(f, "sugoLink_LinkClicked", f, null);
                // With extraInfo cleared, the third price-link click opens nothing; the assertion
                // expects exactly two lines.
                R.Set(f, "extraInfo", "");
                R.Call(f, "llArInfo_LinkClicked", f, null);
                // The browser runs as a separate process. This waits up to 50 × 100 ms for two
                // lines, then 300 ms more so that a late extra line would still show up.
                for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++)
                    System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(300);
                Assert.Equal(new[] { "http://labservice.example/arak.html", "http://labservice.example/fotorendeles/hasznalati_utmutato.ind" },
                    File.ReadAllLines(opened).OrderBy(x => x));
            }
        }

        [Fact]
        public void ThankYouButtonLightsUpSurvivesDragAndCloses()
        {
            using (tenkjuForm t = new tenkjuForm())
            {
                t.Show();
                PictureBox ok = R.Get<PictureBox>(t, "pBoxOK");
                R.Call(t, "gomb_MouseEnter", ok, EventArgs.Empty);
                Assert.Same(ok.ErrorImage, ok.Image);
                R.Call(t, "gomb_MouseLeave", ok, EventArgs.Empty);
                Assert.Same(ok.InitialImage, ok.Image);
                // Read as object, since the region's type is not used here.
                object region = R.Get<object>(t, "bitmapRegion1");
                // A left-button press at (20, 20) on the region must leave the form open and
                // visible.
                R.Call(t, "bitmapRegion1_MouseDown", region, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.True(t.Visible);
                R.Call(t, "pBoxOK_Click", ok, EventArgs.Empty);
                Assert.True(t.IsDisposed);
            }
        }

        [Fact]
        public void ConvertNameReplacesAccentsAndSymbols()
        {
            new Profil();
            using (MainForm f = new MainForm())
            {
                // "Kép (1).jpg": é becomes e, and the space and both parentheses become
                // underscores, giving "Kep__1_.jpg".
                Assert.Equal("Kep__1_.jpg", R.Call(f, "ConvertName", "Kép (1).jpg"));
            }
        }
    }
}
