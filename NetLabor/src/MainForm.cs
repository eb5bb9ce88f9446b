/*
 * Runs a photo-ordering workflow. The user picks image files, which are shown as thumbnails 18 to
 * a page, enters personal data and a copy count, and sends the order through sFTP into partner,
 * order and pictures folders on the FTP server. Sent orders are kept as ORDER elements under
 * savedOrders, numbered 1..maxSavedOrder. They are serialized into usOrders, written through
 * completedOrders, and paged by displayedOrder. Page changes go through topClick or leftClick,
 * which let Program mark the menus and then call showPage. Upload progress shows in the shared
 * Statusz window, and uploadInProgress blocks a second send while one is running. Failures collect
 * in errorLog, which is saved to a per-run file and can be uploaded to the partner folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Alvas.Windows.Forms.ShapeForms;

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
        /// Both menu arrays are passed together to every Program menu helper, so the helper can
        /// update the items of both menus when one item changes.
        /// </summary>
        PictureBox[] topMenu;
        PictureBox[] leftMenu;
        /// <summary>
        /// showPage makes visible the panel whose Name equals the clicked menu item's Tag and hides
        /// all the others.
        /// </summary>
        Panel[] pages;
        /// <summary>
        /// Thumbnail slots, laid out by the constructor as a grid of 6 columns and 3 rows. Every
        /// paging step moves by this count of 18.
        /// </summary>
        PictureBox[] pictureBoxes = new PictureBox[18];
        /// <summary>
        /// Full paths of the chosen image files as strings. refreshPictures and pbOke_Click cast
        /// each entry to string. Adding the same file twice keeps both entries.
        /// </summary>
        ArrayList pictures = new ArrayList();
        /// <summary>
        /// Index in pictures of the image shown in slot 0. Every paging handler sets it to 0, to a
        /// computed page start, or moves it by 18, so it stays a multiple of 18.
        /// </summary>
        int firstDisplayedPicture = 0;
        /// <summary>
        /// Link taken from the arInfo setting. llArInfo_LinkClicked opens it with "#extra" removed,
        /// and does nothing while it is empty.
        /// </summary>
        string extraInfo = "";
        /// <summary>
        /// Root of the sent-order list. Its OwnerDocument creates the new ORDER nodes, and the
        /// constructor replaces its children with the stored XML.
        /// </summary>
        XmlElement savedOrders = new XmlDocument().CreateElement("ORDERS");
        /// <summary>
        /// Highest ORDER ID. Deletion renumbers the IDs so that they run 1..maxSavedOrder. While it
        /// is 0, loadLeadottRendelesek rescans the list to find it.
        /// </summary>
        int maxSavedOrder = 0;
        /// <summary>
        /// ID of the order shown on the sent-orders page; 0 means none is chosen, and loading then
        /// picks the newest order.
        /// </summary>
        int displayedOrder = 0;
        /// <summary>
        /// Set when a send starts. It is cleared by errorFinishOrder, by a createFTPDirectory that
        /// gives up after all attempts, or after a successful send.
        /// </summary>
        bool uploadInProgress = false;
        /// <summary>
        /// Reused across sends; pbOke_Click creates a new one if the user closed and disposed it.
        /// </summary>
        Statusz statuszWnd = new Statusz();
        /// <summary>
        /// Timestamped entries from addToErrorLog; saveErrorLog always writes the whole list.
        /// </summary>
        ArrayList errorLog = new ArrayList();
        /// <summary>
        /// Stamped with the start time, so each program run writes its own log file under
        /// Program.strLogPath.
        /// </summary>
        string errorLogFile = "NetLabor_hibanaplo_" + DateTime.Now.ToString("yyMMdd_HHmmss") + ".log";

        int pictureCount
        {
            get { return pictures.Count; }
        }

        /// <summary>
        /// Builds the thumbnail grid, then loads the partner settings that configure sFTP, and last
        /// loads the stored orders and shows the newest one.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Switched on only after InitializeComponent has set its Form and the background.
            regionManager1.Active = true;

            topMenu = new PictureBox[] { pBoxSzemelyesAdatok, pBoxLeadottRendelesek };
            leftMenu = new PictureBox[] { pBoxKivalasztas, pBoxParameterek, pBoxFeltetelek };
            pages = new Panel[] { pUdvozlo, pSzemelyesAdatok, pKivalasztas, pParameterek, pFeltetelek, pLeadott };
            for (int i = 0; i < pictureBoxes.Length; i++)
            {
                pictureBoxes[i] = new PictureBox();
                // With i = 7, the column is 7 % 6 = 1, so x = 120, and the row is 7 / 6 = 1, so y
                // = 150. The boxes are 100 px squares on a 110 px pitch.
                pictureBoxes[i].Bounds = new Rectangle(10 + i % 6 * 110, 40 + i / 6 * 110, 100, 100);
                pictureBoxes[i].SizeMode = PictureBoxSizeMode.Zoom;
                // ErrorImage marks an empty slot. refreshPictures and changeKivalasztasGombStatusz
                // compare Image with it by reference, so an empty slot must hold this very object.
                pictureBoxes[i].ErrorImage = Properties.Resources.kepHely;
                pictureBoxes[i].Image = pictureBoxes[i].ErrorImage;
                pKivalasztas.Controls.Add(pictureBoxes[i]);
            }

            // The settings files lie in a fixed folder under the user's roaming application data.
            string profil = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fujifilm\\NetLabor\\";
            partnerSettings.FileName = profil + "partnerSettings.xml";
            // Read comes before the CurrentValue reads below, which take their values from this
            // settings file.
            partnerSettings.Read();
            lbSzallitasiFeltetelek.Text = szallitasiFeltetelek.CurrentValue;
            extraInfo = arInfo.CurrentValue;
            sFTP.ServerAddress = new Uri(Program.home).Host;
            sFTP.UserName = ftpFelhasznalo.CurrentValue;
            sFTP.Password = ftpJelszo.CurrentValue;

            completedOrders.FileName = profil + "userSettings.xml";
            completedOrders.Read();
            // The stored XML replaces the children of ORDERS; refreshLeadott then works out
            // maxSavedOrder from it.
            savedOrders.InnerXml = usOrders.CurrentValue;
            refreshLeadott();
        }

        /// <summary>
        /// Sends the error log, reconnects, and clears out the order folder on the server. Entries
        /// whose names contain neither "userinfo.txt" nor "osszesito.txt" are removed as directory
        /// trees. An osszesito.txt entry is deleted as a file, and userinfo.txt is left in place.
        /// It returns false only when an exception reaches the outer catch, as from GetFiles.
        /// </summary>
        bool cancelCurrentOrder(string partnerFTP, string newOrderId)
        {
            try
            {
                // sendErrorLog catches its own failures; this catch also keeps any other exception
                // from stopping the cleanup.
                sendErrorLog();
            }
            catch { }

            try
            {
                // The close and the reconnect are each wrapped alone, so a dead connection does
                // not stop the attempt to make a new one.
                try { sFTP.Close(); }
                catch (Exception) { }

                try
                {
                    sFTP.ConnectMode = FTPConnectMode.PASV;
                    sFTP.Connect();

                    sFTP.ChangeWorkingDirectory("~/" + partnerFTP + "/" + newOrderId);
                }
                catch (Exception) { }

                

                // The absolute order path is listed, so the result does not depend on whether the
                // ChangeWorkingDirectory above worked.
                string[] files = sFTP.GetFiles("~/" + partnerFTP + "/" + newOrderId);
                foreach (string file in files)
                {
                    if (!file.Contains("userinfo.txt"))
                        if (!file.Contains("osszesito.txt"))
                        {
                            try
                            {
                                // Each entry's failure is swallowed on its own, so the remaining
                                // entries are still processed.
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
        /// Resets the progress display and the send flag. It does not re-enable pbOke; callers that
        /// need it do so themselves. It always returns true.
        /// </summary>
        bool errorFinishOrder(Statusz statuszDialog)
        {
            statuszDialog.progressBar.Visible = false;
            statuszDialog.progressBarFile.Visible = false;
            uploadInProgress = false;

            return true;
        }

        /// <summary>
        /// Makes newDir inside currentDir exist and become the working directory, trying at most 50
        /// times. After an exception, the user chooses through chooseForm. No returns false at
        /// once, with pbOke enabled but nothing saved. Yes reconnects in passive mode and tries
        /// again, and any other result retries without reconnecting. Only when all 50 attempts fail
        /// does it print "Sikertelen", save the error log and clear uploadInProgress.
        /// </summary>
        bool createFTPDirectory(string currentDir, string newDir, string logString, SecureFTPConnection sFTP, RichTextBox rtbStatusz, PictureBox pbOke)
        {
            bool ok = false;
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    if (sFTP.GetWorkingDirectory() != currentDir)
                    {
                        sFTP.ChangeWorkingDirectory(currentDir);
                    }
                    bool dirExist = false;
                    try
                    {
                        // Changing into newDir is the existence test: success leaves it as the
                        // working directory, while a false result or an exception leads to
                        // creating it.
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
                    // The prompt starts the form's auto timer, with the label at 10.
                    chooseForm changeClient = new chooseForm("Hiba lépett fel a könyvtár létrehozása közben. Ha újra akarja próbálni, kattintson az \"Igen\" gombra. Ha nem, kattintson a \"Nem\" gombra. Ez esetben a rendelés sikertelenül befejeződik!", false);
                    changeClient.lTimer.Text = "10";
                    changeClient.lTimer.Visible = true;
                    changeClient.timerAuto.Enabled = true;
                    DialogResult dr = changeClient.ShowDialog();
                    changeClient.Dispose();

                    // Each failure is only added to memory here; the log file is written when the
                    // method finally gives up.
                    addToErrorLog("MKDIR MAIN:" + currentDir + newDir + " | " + exc.ToString(), false);

                    if (dr == DialogResult.No)
                    {
                        pbOke.Enabled = true;
                        return false;
                    }
                    else if (dr == DialogResult.Yes)
                    {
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
                    // A failed attempt loops again, and a successful one reaches the break below.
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

        /// <summary>
        /// Advances the per-file bar one step for each transfer notification. The label shows steps
        /// times 8 as kByte, so Position 5 of PositionMax 40 reads "40/320 kByte". DoEvents lets
        /// the form repaint while the upload runs on the UI thread.
        /// </summary>
        void sFTP_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            statuszWnd.progressBarFile.Position = statuszWnd.progressBarFile.Position + 1;
            statuszWnd.progressBarFile.Text = (statuszWnd.progressBarFile.Position * 8).ToString() + "/" + (statuszWnd.progressBarFile.PositionMax * 8).ToString() + " kByte";
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the InnerText of the nodes that the XPath selects, in document order, with exact
        /// duplicates dropped. Any exception, such as a bad expression, returns what was collected
        /// so far, which may be an empty list.
        /// </summary>
        private ArrayList getDistinctXmlValues(System.Xml.XmlNode node, string xpath)
        {
            ArrayList ret = new ArrayList();

            try
            {
                XmlNodeList nodes = node.SelectNodes(xpath);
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

        /// <summary>
        /// Replaces each character in regi with the uj character at the same index, so the two
        /// arrays must stay equal in length. Spaces and punctuation become '_', ':' becomes '.',
        /// and Hungarian accented letters lose their accents. "Nyár kép 1.jpg" becomes
        /// "Nyar_kep_1.jpg".
        /// </summary>
        string ConvertName(string nev)
        {
            // karakterek helyettesítése
            string ret = nev;
            char[] regi = { ' ', 'í', 'é', 'á', 'ű', 'ő', 'ú', 'ö', 'ü', 'ó', 'Í', 'É', 'Á', 'Ű', 'Ő', 'Ú', 'Ö', 'Ü', 'Ó', '!', '?', ',', ':', '+', '%', '=', '(', ')', '*', '/', '\\' };
            char[] uj = { '_', 'i', 'e', 'a', 'u', 'o', 'u', 'o', 'u', 'o', 'I', 'E', 'A', 'U', 'O', 'U', 'O', 'U', 'O', '_', '_', '_', '.', '_', '_', '_', '_', '_', '_', '_', '_' };
            for (int i = 0; i < regi.Length; i++)
            {
                ret = ret.Replace(regi[i], uj[i]);
            }

            return ret;
        }

        /// <summary>
        /// Turns the look-alike letters û, õ, Û and Õ into ű, ő, Ű and Ő, so "Kõrös" becomes
        /// "Kőrös". Every other pair maps a letter to itself and leaves the text unchanged.
        /// </summary>
        string ConvertAmper(string nev)
        {
            // karakterek helyettesítése
            string ret = nev;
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
            // Both close paths end in Close; MouseClick does not read its event arguments, so null
            // is passed.
            pBoxClose_MouseClick(sender, null);
        }

        private void pBoxClose_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hover and click handlers for the menus forward the sender and both menu arrays to the
        /// matching Program helper.
        /// </summary>
        private void topMenu_MouseEnter(object sender, EventArgs e)
        {
            Program.menuOver(sender, topMenu, leftMenu);
        }

        private void topMenu_MouseLeave(object sender, EventArgs e)
        {
            Program.menuOut(sender, topMenu, leftMenu);
        }

        private void leftMenu_MouseEnter(object sender, EventArgs e)
        {
            Program.leftMenuOver(sender, topMenu, leftMenu);
        }

        private void leftMenu_MouseLeave(object sender, EventArgs e)
        {
            Program.leftMenuOut(sender, topMenu, leftMenu);
        }

        private void gomb_MouseEnter(object sender, EventArgs e)
        {
            Program.buttonOver(sender);
        }

        private void gomb_MouseLeave(object sender, EventArgs e)
        {
            Program.buttonOut(sender);
        }

        /// <summary>
        /// Each menu item's Tag must hold the Name of a panel in pages; showPage relies on this.
        /// </summary>
        private void topClick(object sender, EventArgs e)
        {
            Program.topMenuClick(sender, topMenu, leftMenu);
            showPage((PictureBox)sender);
        }

        private void leftClick(object sender, EventArgs e)
        {
            Program.leftMenuClick(sender, topMenu, leftMenu);
            showPage((PictureBox)sender);
        }

        /// <summary>
        /// Marks the menu item and shows the page named by its Tag. The submitted orders page
        /// shows the displayed order when it opens.
        /// </summary>
        void showPage(PictureBox menuItem)
        {
            menuItem.Image = menuItem.ErrorImage;
            foreach (Panel page in pages)
            {
                // If the names are unique, exactly one panel stays visible. A menu item with a
                // null Tag throws here.
                page.Visible = page.Name == menuItem.Tag.ToString();
            }
            if (menuItem.Tag.ToString() == pLeadott.Name)
                refreshLeadott();
        }

        void VisitLink(string link)
        {
            // A link that cannot be opened is written to the program log and not shown to the
            // user.
            try
            {
                // Mono does not hand an address to the desktop's browser itself; xdg-open does.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", link);
                else
                    System.Diagnostics.Process.Start(link);
            }
            catch (Exception exc)
            {
                Program.writeException("Link nem elérhető: " + link, exc);
            }
        }

        #region leadottformroutineok

        /// <summary>
        /// Fills the sent-order fields from the ORDER whose ID equals displayedOrder. A field whose
        /// child element is missing keeps its previous text, and if no ORDER matches, nothing
        /// changes. With no orders, every field is cleared.
        /// </summary>
        void loadLeadottRendelesek()
        {
            if(maxSavedOrder == 0)
            {
                int max = 0;

                // descendant-or-self from the ORDERS element finds ORDER elements at any depth. A
                // non-numeric ID counts as 0 and never becomes the maximum.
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
                // Only the first load chooses the newest order; a page chosen earlier is kept.
                if(maxSavedOrder > 0 && displayedOrder == 0)
                    displayedOrder = maxSavedOrder;
            }

            if (maxSavedOrder > 0)
            {
                XmlNode selectedOrder;

                if (displayedOrder == 0)
                    displayedOrder = maxSavedOrder;

                // In XPath, ID=3 compares the ID text as a number with 3, so an ID stored as "3"
                // matches.
                selectedOrder = savedOrders.SelectSingleNode("descendant-or-self::ORDER[ID=" + displayedOrder + "]");
                if (selectedOrder != null)
                {
                    XmlNode date = selectedOrder.SelectSingleNode("DATE");
                    if (date != null)
                    {
                        // DATE holds the orderId stamp in the yyyyMMdd_HHmmss pattern. Inserting
                        // '.' at 4 and 7, where 7 already counts the first dot, then ':' at 13 and
                        // 16, and turning '_' into a space gives yyyy.MM.dd HH:mm:ss. A DATE
                        // shorter than 16 characters makes Insert throw.
                        lLeadottDatum.Text = date.InnerText;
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

                    // The picture list is rebuilt with one stored file name per line.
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

        /// <summary>
        /// Shows the displayed order; the paging and delete buttons show only while there are orders.
        /// </summary>
        void refreshLeadott()
        {
            loadLeadottRendelesek();
            pBoxLeadottElso.Visible = maxSavedOrder > 0;
            pBoxLeadottElozo.Visible = maxSavedOrder > 0;
            pBoxLeadottKovetkezo.Visible = maxSavedOrder > 0;
            pBoxLeadottUtolso.Visible = maxSavedOrder > 0;
            pbLeadottTorles.Visible = maxSavedOrder > 0;
        }

        void pBoxMinimalizalas_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Because the IDs are contiguous from 1, jumping to ID 1 always finds an order.
        /// </summary>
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
                // Stepping stops at 1, and the next handler stops at maxSavedOrder, so
                // displayedOrder stays within the stored IDs.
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

        /// <summary>
        /// The paging buttons show only when there are more than 18 pictures. While hiding them, if
        /// slot 0 is empty on a page past the first, the view moves back one page so that it does
        /// not rest on an empty page.
        /// </summary>
        public void changeKivalasztasGombStatusz(bool visible)
        {
            pBoxKivalaszatsKovetkezo.Visible = visible;
            pBoxKivalasztasElozo.Visible = visible;
            pBoxKivalasztasElso.Visible = visible;
            pBoxKivalasztasUtolso.Visible = visible;

            if (!visible && (pictureBoxes[0].Image == pictureBoxes[0].ErrorImage && firstDisplayedPicture > 17))
            {
                firstDisplayedPicture -= 18;
                refreshPictures();
            }
        }

        /// <summary>
        /// Shows the 18 pictures from firstDisplayedPicture scaled down; an empty slot shows its
        /// ErrorImage.
        /// </summary>
        void refreshPictures()
        {
            for (int i = 0; i < pictureBoxes.Length; i++)
            {
                PictureBox box = pictureBoxes[i];
                // Each previous thumbnail is a Bitmap made here and is disposed of. The shared
                // ErrorImage is never disposed of, because every empty slot uses it.
                if (box.Image != box.ErrorImage)
                    box.Image.Dispose();
                box.Image = box.ErrorImage;
                if (firstDisplayedPicture + i < pictureCount)
                {
                    try
                    {
                        // The scaled copy is made inside the using block, so the image file is
                        // released once the copy exists.
                        using (Image kep = Image.FromFile((string)pictures[firstDisplayedPicture + i]))
                        {
                            // The image is scaled to the box width with its height in proportion:
                            // 4000x3000 becomes 100x75. A 1000x5 image would work out to 0 rows,
                            // which Math.Max raises to 1.
                            box.Image = new Bitmap(kep, box.Width, Math.Max(1, kep.Height * box.Width / kep.Width));
                        }
                    }
                    catch (Exception exc)
                    {
                        // An unreadable file leaves the slot empty and is logged, and the other
                        // slots still load.
                        Program.writeException("Kép nem tölthető be: " + pictures[firstDisplayedPicture + i], exc);
                    }
                }
            }
            refreshOldalszam();
        }

        private void pBoxKepHozzaadas_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen files are appended to the current selection; nothing checks for
                // duplicates.
                pictures.AddRange(openFileDialog1.FileNames);
                refreshPictures();
                changeKivalasztasGombStatusz(pictureCount > 18);
            }
        }

        void pBoxKivalasztasElso_Click(object sender, EventArgs e)
        {
            if (pictureCount > 0)
            {
                firstDisplayedPicture = 0;
                refreshPictures();
            }
        }

        void pBoxKivalasztasElozo_Click(object sender, EventArgs e)
        {
            if (firstDisplayedPicture > 17)
            {
                firstDisplayedPicture -= 18;
                refreshPictures();
            }
        }

        void pBoxKivalaszatsKovetkezo_Click(object sender, EventArgs e)
        {
            // The page moves only if a picture lies beyond the current page: at first = 18, 37
            // pictures move to 36, but 36 pictures stay.
            if (firstDisplayedPicture + 18 < pictureCount)
            {
                firstDisplayedPicture += 18;
                refreshPictures();
            }
        }

        void pBoxKivalasztasUtolso_Click(object sender, EventArgs e)
        {
            if (pictureCount > 0)
            {
                // The start of the last page is found by rounding down: 40 pictures give 39 / 18 *
                // 18 = 36, and 36 pictures give 18.
                firstDisplayedPicture = (pictureCount - 1) / 18 * 18;
                refreshPictures();
            }
        }
        #endregion

        #region parameterekformroutineok

        /// <summary>
        /// leftClick is used rather than showPage alone, so the menu marking follows the page
        /// change.
        /// </summary>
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
            // Page count is (pictureCount - 1) / 18 + 1, so 40 pictures give 3 pages and 36 give 2. Current page is
            // (first + 1) / 18 + 1, so first = 18 gives page 2. The label shows the total before
            // the current page.
            if (pictureCount > 18)
            {
                oldalszam = (pictureCount - 1) / 18 + 1;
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

        /// <summary>
        /// Marking every key as handled drops all typed characters, so the shipping terms cannot be
        /// changed from the keyboard.
        /// </summary>
        private void lbSzallitasiFeltetelek_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void sugoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help page is a fixed path under Program.home.
            VisitLink(Program.home + "fotorendeles/hasznalati_utmutato.ind");
        }

        /// <summary>
        /// Each run of the worker calls DoEvents once, pauses for 100 ms, and ends; pbOke_Click
        /// starts it only when it is not already running.
        /// </summary>
        private void bgRefresh_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
        }

        #region leadott rendelesform

        /// <summary>
        /// After confirmation, this removes the ORDER whose ID equals displayedOrder and lowers
        /// every higher ID by one, so the IDs stay 1..maxSavedOrder. Deleting ID 2 from 1, 2, 3, 4
        /// leaves 1, 2, 3 with maxSavedOrder at 3. Afterwards the last order is shown, or the
        /// paging buttons are hidden when none are left.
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
                                        // RemoveChild works only on a direct child of ORDERS; for
                                        // a deeper ORDER it throws, the catch swallows that, and
                                        // maxSavedOrder is not lowered.
                                        savedOrders.RemoveChild(oneOrder);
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

                    // Persists the changed order list to disk, renumbered IDs included.
                    usOrders.CurrentValue = savedOrders.InnerXml;
                    completedOrders.Write();

                    // Both the 1 branch and the final branch show the last remaining order, since
                    // displayedOrder is set to maxSavedOrder in each.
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

        /// <summary>
        /// Sends the order: checks the connection, creates the partner, order and pictures folders
        /// on the FTP server, uploads userinfo.txt, the pictures and osszesito.txt, then records the
        /// order among the submitted orders. A failed upload cancels the order on the server.
        /// </summary>
        private void pbOke_Click(object sender, EventArgs e)
        {
            // DoEvents during the upload can process a second click, and this flag turns that
            // click away.
            if (uploadInProgress)
                return;
            if (pictureCount == 0)
            {
                MessageBox.Show("Nincs kiválasztott kép a rendeléshez!");
                return;
            }
            uploadInProgress = true;
            pbOke.Enabled = false;
            // A Statusz the user closed has been disposed of, so a new one is made before it is
            // shown.
            if (statuszWnd.IsDisposed)
                statuszWnd = new Statusz();
            statuszWnd.rtbStatusz.Clear();
            statuszWnd.progressBar.Visible = true;
            statuszWnd.progressBarFile.Visible = true;
            statuszWnd.Show();
            if (!bgRefresh.IsBusy)
                bgRefresh.RunWorkerAsync();

            // checkConnection writes its result into the status box. On failure, the button is
            // re-enabled because errorFinishOrder does not do that.
            if (!Program.checkConnection(statuszWnd.rtbStatusz, true))
            {
                errorFinishOrder(statuszWnd);
                pbOke.Enabled = true;
                return;
            }

            int kepSzam;
            // The copy count comes from lKepSzam, and text that is not a number counts as 0. With
            // 3 copies of 5 pictures, the pictures folder is "3db" and Darabszám is 15.
            int.TryParse(lKepSzam.Text, out kepSzam);
            string partnerKonyvtar = partnerFTP.CurrentValue;
            // The second-resolution stamp names the order folder and is also stored as DATE, which
            // loadLeadottRendelesek later formats.
            string orderId = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string rendelesKonyvtar = "~/" + partnerKonyvtar + "/" + orderId;
            try
            {
                // A failed connect is only logged; the retry loop in createFTPDirectory reconnects
                // when the user chooses Yes.
                sFTP.ConnectMode = FTPConnectMode.PASV;
                sFTP.Connect();
            }
            catch (Exception exc)
            {
                addToErrorLog("CONNECT: " + exc.ToString(), false);
            }
            // Each call leaves the folder it made as the working directory.
            if (!createFTPDirectory("~", partnerKonyvtar, "Partner konyvtar", sFTP, statuszWnd.rtbStatusz, pbOke)
                || !createFTPDirectory("~/" + partnerKonyvtar, orderId, "Rendeles konyvtar", sFTP, statuszWnd.rtbStatusz, pbOke)
                || !createFTPDirectory(rendelesKonyvtar, kepSzam + "db", "Kep konyvtar", sFTP, statuszWnd.rtbStatusz, pbOke))
            {
                errorFinishOrder(statuszWnd);
                return;
            }

            try
            {
                // Both temporary files have fixed names in the temp folder and are overwritten by
                // each order.
                string userinfo = Path.Combine(Path.GetTempPath(), "userinfo.txt");
                File.WriteAllText(userinfo, "Név: " + tbNev.Text + "\r\nCím: " + tbCim.Text + "\r\nTelefon: " + tbTelefon.Text + "\r\nE-mail: " + tbEmail.Text + "\r\n");
                uploadOrderFile(userinfo, rendelesKonyvtar + "/userinfo.txt");

                string osszesito = "Dátum: " + orderId + "\r\nPartner: " + partnerNev.CurrentValue + "\r\nPéldányszám: " + kepSzam + "\r\nDarabszám: " + pictureCount * kepSzam + "\r\n";
                statuszWnd.progressBar.Position = 0;
                statuszWnd.progressBar.PositionMax = pictureCount;
                foreach (string kep in pictures)
                {
                    string nev = ConvertName(Path.GetFileName(kep));
                    // The relative name puts the picture into the pictures folder that the last
                    // createFTPDirectory left as the working directory. Two files with the same
                    // converted name go to the same remote name.
                    uploadOrderFile(kep, nev);
                    // The summary lists the converted names, while the ITEM entries stored below
                    // keep the original file names.
                    osszesito += nev + "\r\n";
                    statuszWnd.progressBar.Position = statuszWnd.progressBar.Position + 1;
                    statuszWnd.progressBar.Text = statuszWnd.progressBar.Position + "/" + pictureCount + " kép";
                }
                string osszesitoFile = Path.Combine(Path.GetTempPath(), "osszesito.txt");
                File.WriteAllText(osszesitoFile, osszesito);
                uploadOrderFile(osszesitoFile, rendelesKonyvtar + "/osszesito.txt");
            }
            catch (Exception exc)
            {
                addToErrorLog("UPLOAD: " + rendelesKonyvtar + " | " + exc.ToString(), false);
                statuszWnd.rtbStatusz.Text += "Sikertelen!\r\n";
                // Any failure inside the upload block clears out the order folder through
                // cancelCurrentOrder, whose result is not checked here.
                cancelCurrentOrder(partnerKonyvtar, orderId);
                errorFinishOrder(statuszWnd);
                pbOke.Enabled = true;
                return;
            }
            sFTP.Close();

            // The new ID is one above the current highest, which keeps the IDs contiguous.
            maxSavedOrder++;
            XmlNode order = savedOrders.AppendChild(savedOrders.OwnerDocument.CreateElement("ORDER"));
            addXmlElement(order, "ID", maxSavedOrder.ToString());
            addXmlElement(order, "DATE", orderId);
            addXmlElement(order, "PARTNER", partnerNev.CurrentValue);
            addXmlElement(order, "SUMPIECE", (pictureCount * kepSzam).ToString());
            XmlNode items = addXmlElement(order, "ITEMS", "");
            foreach (string kep in pictures)
            {
                addXmlElement(items, "ITEM", Path.GetFileName(kep));
            }
            // The whole order list is saved again, as deletion does, so the settings file always
            // holds the current list.
            usOrders.CurrentValue = savedOrders.InnerXml;
            completedOrders.Write();
            displayedOrder = maxSavedOrder;
            refreshLeadott();

            statuszWnd.progressBar.Visible = false;
            statuszWnd.progressBarFile.Visible = false;
            uploadInProgress = false;
            // After a successful send, the selection is emptied and the thumbnails and paging
            // buttons are reset before the thank-you dialog.
            pictures.Clear();
            firstDisplayedPicture = 0;
            refreshPictures();
            changeKivalasztasGombStatusz(pictureCount > 18);
            pbOke.Enabled = true;
            new tenkjuForm().ShowDialog();
        }

        /// <summary>
        /// Uploads one file of the order; progressBarFile counts its 8 kByte steps.
        /// </summary>
        void uploadOrderFile(string localFile, string remoteFile)
        {
            statuszWnd.rtbStatusz.Text += Path.GetFileName(remoteFile) + " feltöltése...\r\n";
            statuszWnd.progressBarFile.Position = 0;
            // PositionMax is the file length divided by TransferNotifyInterval, rounded down. With
            // 8192 bytes, a 100000-byte file gives 12, and a file smaller than the interval gives
            // 0.
            statuszWnd.progressBarFile.PositionMax = (int)(new FileInfo(localFile).Length / sFTP.TransferNotifyInterval);
            // Upload exceptions are not caught here; they reach the catch in pbOke_Click, which
            // clears out the order on the server.
            sFTP.UploadFile(localFile, remoteFile);
            statuszWnd.rtbStatusz.Text += "Sikeres.\r\n";
            statuszWnd.rtbStatusz.ScrollToCaret();
        }

        /// <summary>
        /// Returns the new child so that callers can nest elements, as ITEMS does. The parent's
        /// OwnerDocument creates the element, so the child joins the same document.
        /// </summary>
        XmlNode addXmlElement(XmlNode parent, string name, string value)
        {
            XmlNode node = parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            node.InnerText = value;
            return node;
        }

        /// <summary>
        /// Adds the entry with its time to the error log kept while the program runs and to the
        /// program log; with save it is written to the error-log file at once.
        /// </summary>
        void addToErrorLog(string entry, bool save)
        {
            // Each entry is stored and logged as "yyyy-MM-dd HH:mm:ss | entry".
            string sor = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | " + entry;
            errorLog.Add(sor);
            Program.writeLog(sor);
            if (save)
                saveErrorLog();
        }

        void saveErrorLog()
        {
            // The whole list overwrites the file each time. The path is a plain concatenation, so
            // strLogPath must end with a separator.
            File.WriteAllLines(Program.strLogPath + errorLogFile, (string[])errorLog.ToArray(typeof(string)));
        }

        /// <summary>
        /// Saves the error log and uploads it into the partner's folder on the FTP server. A
        /// failure is only written to the program log.
        /// </summary>
        void sendErrorLog()
        {
            try
            {
                saveErrorLog();
                // Any earlier connection is closed first, so the upload always uses a fresh
                // passive-mode connection, which stays open afterwards.
                try { sFTP.Close(); }
                catch (Exception) { }
                sFTP.ConnectMode = FTPConnectMode.PASV;
                sFTP.Connect();
                // The remote name carries the send time, so each send creates a separate file in
                // the partner folder.
                sFTP.UploadFile(Program.strLogPath + errorLogFile, "~/" + partnerFTP.CurrentValue + "/hibanaplo_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log");
            }
            catch (Exception exc)
            {
                Program.writeException("Hibanapló küldése sikertelen.", exc);
            }
        }

        private void pBoxLeftMenu_Click(object sender, EventArgs e)
        {
        }

        private void llArInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The "#extra" marker is removed before the link is opened; an empty link does
                // nothing.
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
            // Opens a fixed web page through VisitLink, which logs any failure.
            VisitLink("http://fotoprint.example/");
        }

        private void lKepSzam_Click(object sender, EventArgs e)
        {
            // All the text is selected on click, so typing replaces the whole copy count.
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
            // Lets the user send the error log by hand; sendErrorLog only writes a failure to the
            // program log.
            sendErrorLog();
        }

        private void pboxParameterekTovabb_Click(object sender, EventArgs e)
        {

        }
    }
}
