using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Alvas.Windows.Forms.ShapeForms;
using ICSharpCode.SharpZipLib.Zip;

using System.Web;

using System.Xml;

namespace NetLabor
{
    public partial class MainForm : Form
    {
        public static string une = "cKWhUb0gdBCN8Yhmwj3t5Q==";
        public static string upe = "nMqv2QW2/YtgmC3yHP2vVA==";
        public static string fue = "/+6uLc6MiNR5Mabx9UrkbA==";
        public static string fpe = "NeviGz0lk3ykH/CXykAjMVzodXXIHhXnJCdEomVJuTQ=";

        /// <summary>
        /// Ends the current order on the server: sends the error log, reconnects in passive mode
        /// and removes entries from the order folder. Errors from sending the log, closing and
        /// reconnecting are swallowed, so only a failing file listing makes this return false.
        /// </summary>
        bool cancelCurrentOrder(string partnerFTP, string newOrderId)
        {
            try
            {
                sendErrorLog();
            }
            catch { }

            try
            {
                // Closing first ensures Connect starts from a fresh session, whatever state a
                // failed upload left the connection in.
                try { sFTP.Close(); }
                catch (Exception) { }

                try
                {
                    sFTP.ConnectMode = FTPConnectMode.PASV;
                    sFTP.Connect();

                    sFTP.ChangeWorkingDirectory("~/" + partnerFTP + "/" + newOrderId);
                }
                catch (Exception) { }

                

                // The path is absolute from the home directory, so the listing does not depend on
                // whether the ChangeWorkingDirectory above succeeded.
                string[] files = sFTP.GetFiles("~/" + partnerFTP + "/" + newOrderId);
                foreach (string file in files)
                {
                    if (!file.Contains("userinfo.txt"))
                        if (!file.Contains("osszesito.txt"))
                        {
                            try
                            {
                                sFTP.DeleteDirectoryTree(file);
                                    
                            }
                            catch (Exception) { }
                        }
                        else
                        {
                            try
                            {
                                sFTP.DeleteFile(file);
                            }
                            catch (Exception) { }
                        }
                }
            }
            catch (Exception )
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Hides both progress bars and clears uploadInProgress so another upload can start. It
        /// always returns true.
        /// </summary>
        bool errorFinishOrder(Statusz statuszDialog)
        {
            statuszDialog.progressBar.Visible = false;
            statuszDialog.progressBarFile.Visible = false;
            uploadInProgress = false;

            return true;
        }

        /// <summary>
        /// Makes sure newDir exists under currentDir and leaves newDir as the working directory.
        /// Each failure asks the user whether to retry, with a 10 second auto timer, for at most 50
        /// attempts. Returns false if the user says No or all attempts fail, and re-enables pbOke
        /// in both cases.
        /// </summary>
        bool createFTPDirectory(string currentDir, string newDir, string logString, SecureFTPConnection sFTP, RichTextBox rtbStatusz, PictureBox pbOke)
        {
            bool ok = false;
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    // Each retry may follow a reconnect, which resets the working directory, so
                    // currentDir is re-entered before every attempt.
                    if (sFTP.GetWorkingDirectory() != currentDir)
                    {
                        sFTP.ChangeWorkingDirectory(currentDir);
                    }
                    bool dirExist = false;
                    try
                    {
                        // A successful change into newDir is the existence test, and it also
                        // leaves newDir as the working directory when no creation is needed.
                        if (sFTP.ChangeWorkingDirectory(newDir)) dirExist = true;
                    }
                    catch 
                    { dirExist = false; }

                    if (!dirExist)
                    {
                        Program.writeLog(logString + " neve: " + newDir);
                        rtbStatusz.Text += logString + " letrehozasa az ftp szerveren a " + currentDir + " konyvtarban\r\n";
                        rtbStatusz.ScrollToCaret();

                        sFTP.CreateDirectory(newDir);
                        sFTP.ChangeWorkingDirectory(newDir);
                    }

                    Program.writeLog("Sikeres.");
                    ok = true;
                }
                catch (Exception exc)
                {
                    Program.writeException("Directory letrehozas " + currentDir, exc);
                    chooseForm changeClient = new chooseForm("Hiba lépett fel a könyvtár létrehozása közben. Ha újra akarja próbálni, kattintson az \"Igen\" gombra. Ha nem, kattintson a \"Nem\" gombra. Ez esetben a rendelés sikertelenül befejeződik!", false);
                    changeClient.lTimer.Text = "10";
                    changeClient.lTimer.Visible = true;
                    changeClient.timerAuto.Enabled = true;
                    DialogResult dr = changeClient.ShowDialog();

                    addToErrorLog("MKDIR MAIN:" + currentDir + newDir + " | " + exc.ToString(), false);

                    // No returns at once and skips the "Sikertelen" message and saveErrorLog
                    // below.
                    if (dr == DialogResult.No)
                    {
                        pbOke.Enabled = true;
                        return false;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        // Yes reconnects in passive mode before retrying. Any other dialog result
                        // retries on the existing connection.
                        try
                        {
                            sFTP.Close(); 
                        }
                        catch { } 
                        try
                        {
                            sFTP.ConnectMode = FTPConnectMode.PASV;
                            sFTP.Connect();
                        }
                        catch (Exception kisExc)
                        { addToErrorLog("MKDIR CONNECT:" + currentDir + newDir + " | " + kisExc.ToString(), false); }
                    }
                    // Falling out after the 50th failure leaves ok false and takes the failure
                    // branch.
                    continue;
                }
                break;
            }
            if (ok)
            {
                rtbStatusz.Text += "Sikeres!\r\n";
                rtbStatusz.ScrollToCaret();
            }
            else
            {
                rtbStatusz.Text += "Sikertelen!\r\n";
                saveErrorLog();
                uploadInProgress = false;
                pbOke.Enabled = true;
                return false;
            }
            return true;
        }

        void sFTP_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            // Each BytesTransferred event moves the bar one step, and the label counts every step
            // as 8 kByte. For example, a position of 5 out of 20 shows "40/160 kByte".
            statuszWnd.progressBarFile.Position = statuszWnd.progressBarFile.Position + 1;
            statuszWnd.progressBarFile.Text = (statuszWnd.progressBarFile.Position * 8).ToString() + "/" + (statuszWnd.progressBarFile.PositionMax * 8).ToString() + " kByte";
            // Pumps the message loop so the bar repaints while the transfer blocks the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the distinct InnerText values in order of first appearance. An invalid XPath
        /// yields an empty list rather than an exception.
        /// </summary>
        private ArrayList getDistinctXmlValues(System.Xml.XmlNode node, string p)
        {
            ArrayList ret = new ArrayList();

            try
            {
                XmlNodeList nodes = node.SelectNodes(p);
                if (nodes != null)
                {

                    foreach (System.Xml.XmlNode one in nodes)
                    {
                        if (!ret.Contains(one.InnerText))
                            ret.Add(one.InnerText);

                    }
                }

            }
            catch(Exception ) {}

            return ret;
        }

        string ConvertName(string nev)
        {
            // karakterek helyettesítése
            string ret = nev;
            // regi and uj are parallel arrays and must stay the same length and order. Accents are
            // stripped, ':' becomes '.', and spaces and the other symbols become '_'. For example,
            // "Kép (1).jpg" becomes "Kep__1_.jpg".
            char[] regi = { ' ', 'í', 'é', 'á', 'ű', 'ő', 'ú', 'ö', 'ü', 'ó', 'Í', 'É', 'Á', 'Ű', 'Ő', 'Ú', 'Ö', 'Ü', 'Ó', '!', '?', ',', ':', '+', '%', '=', '(', ')', '*', '/', '\\' };
            char[] uj = { '_', 'i', 'e', 'a', 'u', 'o', 'u', 'o', 'u', 'o', 'I', 'E', 'A', 'U', 'O', 'U', 'O', 'U', 'O', '_', '_', '_', '.', '_', '_', '_', '_', '_', '_', '_', '_' };
            for (int i = 0; i < regi.Length; i++)
            {
                ret = ret.Replace(regi[i], uj[i]);
            }

            return ret;
        }

        string ConvertAmper(string nev)
        {
            // karakterek helyettesítése
            string ret = nev;
            // Maps the lookalike characters û/õ and Û/Õ to ű/ő and Ű/Ő. The other pairs map to
            // themselves.
            char[] regi = { 'í', 'é', 'á', 'û', 'õ', 'ú', 'ö', 'ü', 'ó', 'Í', 'É', 'Á', 'Û', 'Õ', 'Ú', 'Ö', 'Ü', 'Ó' };
            char[] uj = { 'í', 'é', 'á', 'ű', 'ő', 'ú', 'ö', 'ü', 'ó', 'Í', 'É', 'Á', 'Ű', 'Ő', 'Ú', 'Ö', 'Ü', 'Ó' };
            for (int i = 0; i < regi.Length; i++)
            {
                ret = ret.Replace(regi[i], uj[i]);
            }

            return ret;
        }

        private void pBoxClose_Click(object sender, EventArgs e)
        {
            // The MouseClick handler is reused with null event args, so it must not read e.
            pBoxClose_MouseClick(sender, null);
        }

        #region leadottformroutineok

        void loadLeadottRendelesek()
        {
            // The highest ID is computed only while maxSavedOrder is 0. Deleting keeps it current
            // afterwards. IDs that do not parse count as 0 and are ignored.
            if(maxSavedOrder == 0)
            {
                int max = 0;

                XmlNodeList orders = savedOrders.SelectNodes("descendant-or-self::ORDER");
                foreach (System.Xml.XmlNode one in orders)
                {
                    if(one.SelectSingleNode("ID") != null)
                    {
                        int id = 0;
                        int.TryParse(one.SelectSingleNode("ID").InnerText, out id);
                        if(id > max)
                        {   
                            max = id;
                        }
                    }
                }

                maxSavedOrder = max;
                if(maxSavedOrder > 0 && displayedOrder == 0)
                    displayedOrder = maxSavedOrder;
            }

            if (maxSavedOrder > 0)
            {
                XmlNode selectedOrder;

                if (displayedOrder == 0)
                    displayedOrder = maxSavedOrder;

                // displayedOrder is an int, so the XPath predicate cannot be broken by its text.
                selectedOrder = savedOrders.SelectSingleNode("descendant-or-self::ORDER[ID=" + displayedOrder + "]");
                if (selectedOrder != null)
                {
                    XmlNode date = selectedOrder.SelectSingleNode("DATE");
                    if (date != null)
                    {
                        lLeadottDatum.Text = date.InnerText;
                        // Assumes a compact stamp like yyyyMMdd_HHmmss, at least 16 characters
                        // long, or Insert throws. The four inserts give yyyy.MM.dd_HH:mm:ss, and
                        // the underscore then becomes a space. Each index counts the characters
                        // already inserted.
                        lLeadottDatum.Text = lLeadottDatum.Text.Insert(4, ".");
                        lLeadottDatum.Text = lLeadottDatum.Text.Insert(7, ".");
                        lLeadottDatum.Text = lLeadottDatum.Text.Insert(13, ":");
                        lLeadottDatum.Text = lLeadottDatum.Text.Insert(16, ":");
                        lLeadottDatum.Text = lLeadottDatum.Text.Replace("_", " ");
                    }

                    XmlNode partner = selectedOrder.SelectSingleNode("PARTNER");
                    if (partner != null)
                    {
                        lLeadottPartner.Text = partner.InnerText;
                    }

                    XmlNode sumpiece = selectedOrder.SelectSingleNode("SUMPIECE");
                    if (sumpiece != null)
                    {
                        lLeadottDB.Text = sumpiece.InnerText;
                    }

                    XmlNode sumprice = selectedOrder.SelectSingleNode("SUMPRICE");
                    if (sumprice != null)
                    {
                        lLeadottAr.Text = sumprice.InnerText + " Ft";
                    }

                    XmlNode transfer = selectedOrder.SelectSingleNode("TRANSFER");
                    if (transfer != null)
                    {
                        lLeadottSzallitasiMod.Text = transfer.InnerText;
                    }

                    XmlNode transferprice = selectedOrder.SelectSingleNode("TRANSFERPRICE");
                    if (transferprice != null)
                    {
                        lLeadottSzallitasiKoltseg.Text = transferprice.InnerText;
                    }

                    tbLeadottKepek.Clear();
                    XmlNodeList items = selectedOrder.SelectNodes("ITEMS/ITEM");
                    if (items != null)
                    {
                        foreach (System.Xml.XmlNode node in items)
                        {
                            tbLeadottKepek.Text += node.InnerText + "\r\n";
                        }
                    }
                }
            }
            else
            {
                lLeadottDatum.Text = "";
                lLeadottPartner.Text = "";
                lLeadottDB.Text = "";
                lLeadottAr.Text = "";
                lLeadottSzallitasiMod.Text = "";
                lLeadottSzallitasiKoltseg.Text = "";
                tbLeadottKepek.Clear();
            }
        }

        void pBoxMinimalizalas_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        void pBoxLeadottElso_Click(object sender, EventArgs e)
        {
            if(maxSavedOrder > 0)
            {
                displayedOrder = 1;
                loadLeadottRendelesek();
            }
        }

        void pBoxLeadottElozo_Click(object sender, EventArgs e)
        {
            if (maxSavedOrder > 0)
            {
                if(displayedOrder > 1)
                {
                    displayedOrder--;
                    loadLeadottRendelesek();
                }
            }
        }

        void pBoxLeadottKovetkezo_Click(object sender, EventArgs e)
        {
            if (maxSavedOrder > 0)
            {
                if(displayedOrder < maxSavedOrder)
                {
                    displayedOrder++;
                    loadLeadottRendelesek();
                }
            }

        }

        void pBoxLeadottUtolso_Click(object sender, EventArgs e)
        {
            if (maxSavedOrder > 0)
            {
                displayedOrder = maxSavedOrder;
                loadLeadottRendelesek();
            }

        }
        #endregion

        #region kivalasztasformroutineok

        public void changeKivalasztasGombStatusz(bool visible)
        {
            pBoxKivalaszatsKovetkezo.Visible = visible;
            pBoxKivalasztasElozo.Visible = visible;
            pBoxKivalasztasElso.Visible = visible;
            pBoxKivalasztasUtolso.Visible = visible;

            // When the buttons are hidden and the first box shows the error image on a page other
            // than the first, the view steps back one page of 18.
            if (!visible && (pictureBoxes[0].Image == pictureBoxes[0].ErrorImage && firstDisplayedPicture > 17))
            {
                firstDisplayedPicture -= 18;
                refreshPictures();
            }
        }
        #endregion

        #region parameterekformroutineok

        void pBoxKivalsztasTovabb_Click(object sender, EventArgs e)
        {
            leftClick(pBoxParameterek, null);
        }
        #endregion

        #region felteteleform

        void pBoxParameterekVissza_MouseClick(object sender, MouseEventArgs e)
        {
            leftClick(pBoxKivalasztas, null);
        }

        void pboxParameterekTovabb_MouseClick(object sender, MouseEventArgs e)
        {
            leftClick(pBoxFeltetelek, null);
        }

        public void refreshOldalszam()
        {
            int oldalszam = 1;
            // Page count is pictureCount / 18 + 1, so 40 pictures give 3 pages. Current page is
            // (first + 1) / 18 + 1, so first = 18 gives page 2. The label shows the total before
            // the current page.
            if (pictureCount > 18)
            {
                oldalszam = pictureCount / 18 + 1;
            }
            int aktualis = 1;
            if (firstDisplayedPicture > 17)
            {
                aktualis = (firstDisplayedPicture+1)/18+1;
            }
            lOldal.Text = oldalszam.ToString() + "/" + aktualis.ToString() + ". oldal";
        }
        #endregion

        private void WelcomeOK_Click(object sender, EventArgs e)
        {
            topClick(pBoxSzemelyesAdatok, null);
        }

        private void lbSzallitasiFeltetelek_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void sugoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            VisitLink(Program.home + "fotorendeles/hasznalati_utmutato.ind");
        }

        private void bgRefresh_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread. It only waits 100 ms between wake-ups.
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
        }

        #region leadott rendelesform

        /// <summary>
        /// Deletes the displayed order and shifts every higher ID down by one. This keeps IDs
        /// contiguous from 1 to maxSavedOrder, which the paging buttons rely on.
        /// </summary>
        private void pbLeadottTorles_Click(object sender, EventArgs e)
        {
            if(maxSavedOrder > 0)
            {
                chooseForm changeClient = new chooseForm("Biztos, hogy törölni akarja a jelenlegi rendelést a leadott rendelések listájáról?", false);
                DialogResult dr = changeClient.ShowDialog();
                if (dr == DialogResult.Yes)
                {
                    XmlNodeList orders = savedOrders.SelectNodes("descendant-or-self::ORDER");
                    foreach(System.Xml.XmlNode oneOrder in orders)
                    {
                        XmlNode one = oneOrder.SelectSingleNode("ID");
                        int id = 0;
                        int.TryParse(one.InnerText, out id);
                        if(id != 0)
                        {
                            if(id == displayedOrder)
                            {
                                try
                                {
                                    if (oneOrder != null)
                                    {
                                        // RemoveChild works only if the ORDER is a direct child of
                                        // savedOrders. Otherwise the exception is swallowed and
                                        // maxSavedOrder stays unchanged.
                                        savedOrders.RemoveChild(oneOrder);
                                        usOrders.CurrentValue = savedOrders.InnerXml;
                                        maxSavedOrder--;
                                    }

                                }
                                catch (Exception) { }
                            }
                            else
                            {
                                if (id > displayedOrder)
                                {
                                    one.InnerText = (id - 1).ToString();
                                }
                            }
                        }
                    }

                    // Persists the changed order list to disk.
                    completedOrders.Write();

                    // After a delete the view jumps to the newest order. With no orders left, the
                    // paging and delete buttons are hidden.
                    if (maxSavedOrder == 0)
                    {
                        displayedOrder = 0;
                        pBoxLeadottElso.Visible = false;
                        pBoxLeadottElozo.Visible = false;
                        pBoxLeadottKovetkezo.Visible = false;
                        pBoxLeadottUtolso.Visible = false;
                        pbLeadottTorles.Visible = false;
                    }
                    else if (maxSavedOrder == 1)
                    {
                        displayedOrder = 1;
                    }
                    else
                    {
                        displayedOrder = maxSavedOrder;
                    }

                    loadLeadottRendelesek();
                }
            }
        }
#endregion

        private void pBoxLeftMenu_Click(object sender, EventArgs e)
        {
        }

        private void llArInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // An empty extraInfo means there is no link. The "#extra" marker is removed before
                // the link is opened.
                if (extraInfo != "")
                    VisitLink(extraInfo.Replace("#extra", ""));
            }
            catch (Exception exc)
            {
                Program.writeException("Link nem elérhető: " + extraInfo, exc);
            }
        }

        private void background_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox21_Click(object sender, EventArgs e)
        {
            VisitLink("http://fotoprint.example/");
        }

        private void lKepSzam_Click(object sender, EventArgs e)
        {
            lKepSzam.SelectAll();
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void background_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void label50_Click(object sender, EventArgs e)
        {
            sendErrorLog();
        }

        private void pboxParameterekTovabb_Click(object sender, EventArgs e)
        {

        }
    }
}
