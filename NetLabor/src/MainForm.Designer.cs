namespace NetLabor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.background = new Alvas.Windows.Forms.ShapeForms.BitmapRegion();
            this.regionManager1 = new Alvas.Windows.Forms.ShapeForms.RegionManager();
            this.sFTP = new EnterpriseDT.Net.Ftp.SecureFTPConnection(this.components);
            this.bgRefresh = new System.ComponentModel.BackgroundWorker();
            this.completedOrders = new PrivateSettings.SettingContainer(this.components);
            this.usOrders = new PrivateSettings.Setting(this.components);
            this.partnerSettings = new PrivateSettings.SettingContainer(this.components);
            this.partnerNev = new PrivateSettings.Setting(this.components);
            this.partnerFTP = new PrivateSettings.Setting(this.components);
            this.ftpFelhasznalo = new PrivateSettings.Setting(this.components);
            this.ftpJelszo = new PrivateSettings.Setting(this.components);
            this.szallitasiFeltetelek = new PrivateSettings.Setting(this.components);
            this.arInfo = new PrivateSettings.Setting(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pBoxSzemelyesAdatok = new System.Windows.Forms.PictureBox();
            this.pBoxLeadottRendelesek = new System.Windows.Forms.PictureBox();
            this.pBoxKivalasztas = new System.Windows.Forms.PictureBox();
            this.pBoxParameterek = new System.Windows.Forms.PictureBox();
            this.pBoxFeltetelek = new System.Windows.Forms.PictureBox();
            this.pBoxLeftMenu = new System.Windows.Forms.PictureBox();
            this.pBoxClose = new System.Windows.Forms.PictureBox();
            this.pBoxMinimalizalas = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.sugoLink = new System.Windows.Forms.LinkLabel();
            this.label50 = new System.Windows.Forms.Label();
            this.pUdvozlo = new System.Windows.Forms.Panel();
            this.lUdvozlo = new System.Windows.Forms.Label();
            this.WelcomeOK = new System.Windows.Forms.PictureBox();
            this.pSzemelyesAdatok = new System.Windows.Forms.Panel();
            this.lNev = new System.Windows.Forms.Label();
            this.lCim = new System.Windows.Forms.Label();
            this.lTelefon = new System.Windows.Forms.Label();
            this.lEmail = new System.Windows.Forms.Label();
            this.tbNev = new System.Windows.Forms.TextBox();
            this.tbCim = new System.Windows.Forms.TextBox();
            this.tbTelefon = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.pKivalasztas = new System.Windows.Forms.Panel();
            this.pBoxKepHozzaadas = new System.Windows.Forms.PictureBox();
            this.pBoxKivalasztasElso = new System.Windows.Forms.PictureBox();
            this.pBoxKivalasztasElozo = new System.Windows.Forms.PictureBox();
            this.lOldal = new System.Windows.Forms.Label();
            this.pBoxKivalaszatsKovetkezo = new System.Windows.Forms.PictureBox();
            this.pBoxKivalasztasUtolso = new System.Windows.Forms.PictureBox();
            this.pBoxKivalsztasTovabb = new System.Windows.Forms.PictureBox();
            this.pParameterek = new System.Windows.Forms.Panel();
            this.lKepSzamCim = new System.Windows.Forms.Label();
            this.lKepSzam = new System.Windows.Forms.TextBox();
            this.pBoxParameterekVissza = new System.Windows.Forms.PictureBox();
            this.pboxParameterekTovabb = new System.Windows.Forms.PictureBox();
            this.pFeltetelek = new System.Windows.Forms.Panel();
            this.lFeltetelekCim = new System.Windows.Forms.Label();
            this.lbSzallitasiFeltetelek = new System.Windows.Forms.TextBox();
            this.llArInfo = new System.Windows.Forms.LinkLabel();
            this.pbOke = new NetLabor.pictureButton();
            this.pLeadott = new System.Windows.Forms.Panel();
            this.lLeadottDatumCim = new System.Windows.Forms.Label();
            this.lLeadottPartnerCim = new System.Windows.Forms.Label();
            this.lLeadottDBCim = new System.Windows.Forms.Label();
            this.lLeadottArCim = new System.Windows.Forms.Label();
            this.lLeadottSzallitasiModCim = new System.Windows.Forms.Label();
            this.lLeadottSzallitasiKoltsegCim = new System.Windows.Forms.Label();
            this.lLeadottDatum = new System.Windows.Forms.Label();
            this.lLeadottPartner = new System.Windows.Forms.Label();
            this.lLeadottDB = new System.Windows.Forms.Label();
            this.lLeadottAr = new System.Windows.Forms.Label();
            this.lLeadottSzallitasiMod = new System.Windows.Forms.Label();
            this.lLeadottSzallitasiKoltseg = new System.Windows.Forms.Label();
            this.tbLeadottKepek = new System.Windows.Forms.TextBox();
            this.pBoxLeadottElso = new System.Windows.Forms.PictureBox();
            this.pBoxLeadottElozo = new System.Windows.Forms.PictureBox();
            this.pBoxLeadottKovetkezo = new System.Windows.Forms.PictureBox();
            this.pBoxLeadottUtolso = new System.Windows.Forms.PictureBox();
            this.pbLeadottTorles = new NetLabor.pictureButton();
            this.pUdvozlo.SuspendLayout();
            this.pSzemelyesAdatok.SuspendLayout();
            this.pKivalasztas.SuspendLayout();
            this.pParameterek.SuspendLayout();
            this.pFeltetelek.SuspendLayout();
            this.pLeadott.SuspendLayout();
            this.SuspendLayout();
            //
            // background
            //
            this.background.Bitmap = ((System.Drawing.Bitmap)(resources.GetObject("background.Bitmap")));
            this.background.CombineMode = System.Drawing.Drawing2D.CombineMode.Union;
            this.background.Dragable = false;
            this.background.Location = new System.Drawing.Point(0, 0);
            this.background.Name = "background";
            this.background.Size = new System.Drawing.Size(900, 640);
            this.background.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(219)))), ((int)(((byte)(183)))));
            this.background.Click += new System.EventHandler(this.background_Click);
            this.background.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.background_KeyPress);
            //
            // regionManager1
            //
            this.regionManager1.Active = false;
            this.regionManager1.Form = this;
            //
            // sFTP
            //
            ((EnterpriseDT.Net.Ftp.FTPConnection)(this.sFTP)).EventsEnabled = true;
            ((EnterpriseDT.Net.Ftp.ExFTPConnection)(this.sFTP)).LicenseKey = "YOUR-LICENSE-KEY";
            ((EnterpriseDT.Net.Ftp.ExFTPConnection)(this.sFTP)).LicenseOwner = "YOUR-LICENSE-OWNER";
            ((EnterpriseDT.Net.Ftp.FTPConnection)(this.sFTP)).ParentControl = this;
            ((EnterpriseDT.Net.Ftp.FTPConnection)(this.sFTP)).TransferNotifyInterval = ((long)(8192));
            ((EnterpriseDT.Net.Ftp.FTPConnection)(this.sFTP)).UseGuiThreadIfAvailable = true;
            this.sFTP.BytesTransferred += new EnterpriseDT.Net.Ftp.BytesTransferredEventHandler(this.sFTP_BytesTransferred);
            //
            // bgRefresh
            //
            this.bgRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgRefresh_DoWork);
            //
            // completedOrders
            //
            this.completedOrders.Settings.AddRange(new PrivateSettings.Setting[] {
            this.usOrders});
            //
            // usOrders
            //
            this.usOrders.StorageKey = "usOrdersKey";
            //
            // partnerSettings
            //
            this.partnerSettings.EncryptedStorage = false;
            this.partnerSettings.Settings.AddRange(new PrivateSettings.Setting[] {
            this.partnerNev,
            this.partnerFTP,
            this.ftpFelhasznalo,
            this.ftpJelszo,
            this.szallitasiFeltetelek,
            this.arInfo});
            this.partnerNev.StorageKey = "partnerNevKey";
            this.partnerFTP.StorageKey = "partnerFTPKey";
            this.ftpFelhasznalo.StorageKey = "ftpFelhasznaloKey";
            this.ftpJelszo.StorageKey = "ftpJelszoKey";
            this.szallitasiFeltetelek.StorageKey = "szallitasiFeltetelekKey";
            this.arInfo.StorageKey = "arInfoKey";
            //
            // openFileDialog1
            //
            this.openFileDialog1.Filter = "Képek (*.jpg;*.jpeg;*.png;*.bmp;*.tif)|*.jpg;*.jpeg;*.png;*.bmp;*.tif|Minden fájl (*.*)|*.*";
            this.openFileDialog1.Multiselect = true;
            //
            // pBoxSzemelyesAdatok
            //
            this.pBoxSzemelyesAdatok.ErrorImage = global::NetLabor.Properties.Resources.menuAktiv;
            this.pBoxSzemelyesAdatok.Image = global::NetLabor.Properties.Resources.menu;
            this.pBoxSzemelyesAdatok.InitialImage = global::NetLabor.Properties.Resources.menu;
            this.pBoxSzemelyesAdatok.Location = new System.Drawing.Point(220, 15);
            this.pBoxSzemelyesAdatok.Name = "pBoxSzemelyesAdatok";
            this.pBoxSzemelyesAdatok.Size = new System.Drawing.Size(150, 32);
            this.pBoxSzemelyesAdatok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSzemelyesAdatok.Tag = "pSzemelyesAdatok";
            this.pBoxSzemelyesAdatok.MouseLeave += new System.EventHandler(this.topMenu_MouseLeave);
            this.pBoxSzemelyesAdatok.Click += new System.EventHandler(this.topClick);
            this.pBoxSzemelyesAdatok.MouseEnter += new System.EventHandler(this.topMenu_MouseEnter);
            //
            // pBoxLeadottRendelesek
            //
            this.pBoxLeadottRendelesek.ErrorImage = global::NetLabor.Properties.Resources.menuAktiv;
            this.pBoxLeadottRendelesek.Image = global::NetLabor.Properties.Resources.menu;
            this.pBoxLeadottRendelesek.InitialImage = global::NetLabor.Properties.Resources.menu;
            this.pBoxLeadottRendelesek.Location = new System.Drawing.Point(380, 15);
            this.pBoxLeadottRendelesek.Name = "pBoxLeadottRendelesek";
            this.pBoxLeadottRendelesek.Size = new System.Drawing.Size(150, 32);
            this.pBoxLeadottRendelesek.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLeadottRendelesek.Tag = "pLeadott";
            this.pBoxLeadottRendelesek.MouseLeave += new System.EventHandler(this.topMenu_MouseLeave);
            this.pBoxLeadottRendelesek.Click += new System.EventHandler(this.topClick);
            this.pBoxLeadottRendelesek.MouseEnter += new System.EventHandler(this.topMenu_MouseEnter);
            //
            // pBoxKivalasztas
            //
            this.pBoxKivalasztas.ErrorImage = global::NetLabor.Properties.Resources.menuAktiv;
            this.pBoxKivalasztas.Image = global::NetLabor.Properties.Resources.menu;
            this.pBoxKivalasztas.InitialImage = global::NetLabor.Properties.Resources.menu;
            this.pBoxKivalasztas.Location = new System.Drawing.Point(24, 82);
            this.pBoxKivalasztas.Name = "pBoxKivalasztas";
            this.pBoxKivalasztas.Size = new System.Drawing.Size(162, 44);
            this.pBoxKivalasztas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKivalasztas.Tag = "pKivalasztas";
            this.pBoxKivalasztas.MouseLeave += new System.EventHandler(this.leftMenu_MouseLeave);
            this.pBoxKivalasztas.Click += new System.EventHandler(this.leftClick);
            this.pBoxKivalasztas.MouseEnter += new System.EventHandler(this.leftMenu_MouseEnter);
            //
            // pBoxParameterek
            //
            this.pBoxParameterek.ErrorImage = global::NetLabor.Properties.Resources.menuAktiv;
            this.pBoxParameterek.Image = global::NetLabor.Properties.Resources.menu;
            this.pBoxParameterek.InitialImage = global::NetLabor.Properties.Resources.menu;
            this.pBoxParameterek.Location = new System.Drawing.Point(24, 136);
            this.pBoxParameterek.Name = "pBoxParameterek";
            this.pBoxParameterek.Size = new System.Drawing.Size(162, 44);
            this.pBoxParameterek.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxParameterek.Tag = "pParameterek";
            this.pBoxParameterek.MouseLeave += new System.EventHandler(this.leftMenu_MouseLeave);
            this.pBoxParameterek.Click += new System.EventHandler(this.leftClick);
            this.pBoxParameterek.MouseEnter += new System.EventHandler(this.leftMenu_MouseEnter);
            //
            // pBoxFeltetelek
            //
            this.pBoxFeltetelek.ErrorImage = global::NetLabor.Properties.Resources.menuAktiv;
            this.pBoxFeltetelek.Image = global::NetLabor.Properties.Resources.menu;
            this.pBoxFeltetelek.InitialImage = global::NetLabor.Properties.Resources.menu;
            this.pBoxFeltetelek.Location = new System.Drawing.Point(24, 190);
            this.pBoxFeltetelek.Name = "pBoxFeltetelek";
            this.pBoxFeltetelek.Size = new System.Drawing.Size(162, 44);
            this.pBoxFeltetelek.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxFeltetelek.Tag = "pFeltetelek";
            this.pBoxFeltetelek.MouseLeave += new System.EventHandler(this.leftMenu_MouseLeave);
            this.pBoxFeltetelek.Click += new System.EventHandler(this.leftClick);
            this.pBoxFeltetelek.MouseEnter += new System.EventHandler(this.leftMenu_MouseEnter);
            //
            // pBoxLeftMenu
            //
            this.pBoxLeftMenu.Image = global::NetLabor.Properties.Resources.kepHely;
            this.pBoxLeftMenu.Location = new System.Drawing.Point(12, 70);
            this.pBoxLeftMenu.Name = "pBoxLeftMenu";
            this.pBoxLeftMenu.Size = new System.Drawing.Size(186, 176);
            this.pBoxLeftMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLeftMenu.Click += new System.EventHandler(this.pBoxLeftMenu_Click);
            //
            // pBoxClose
            //
            this.pBoxClose.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxClose.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxClose.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxClose.Location = new System.Drawing.Point(856, 12);
            this.pBoxClose.Name = "pBoxClose";
            this.pBoxClose.Size = new System.Drawing.Size(28, 28);
            this.pBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxClose.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxClose.Click += new System.EventHandler(this.pBoxClose_Click);
            this.pBoxClose.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxMinimalizalas
            //
            this.pBoxMinimalizalas.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxMinimalizalas.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxMinimalizalas.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxMinimalizalas.Location = new System.Drawing.Point(820, 12);
            this.pBoxMinimalizalas.Name = "pBoxMinimalizalas";
            this.pBoxMinimalizalas.Size = new System.Drawing.Size(28, 28);
            this.pBoxMinimalizalas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxMinimalizalas.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxMinimalizalas.Click += new System.EventHandler(this.pBoxMinimalizalas_Click);
            this.pBoxMinimalizalas.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pictureBox21
            //
            this.pictureBox21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox21.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pictureBox21.Image = global::NetLabor.Properties.Resources.gomb;
            this.pictureBox21.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pictureBox21.Location = new System.Drawing.Point(24, 520);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(162, 50);
            this.pictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox21.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pictureBox21.Click += new System.EventHandler(this.pictureBox21_Click);
            this.pictureBox21.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // sugoLink
            //
            this.sugoLink.AutoSize = true;
            this.sugoLink.Location = new System.Drawing.Point(24, 585);
            this.sugoLink.Name = "sugoLink";
            this.sugoLink.TabStop = true;
            this.sugoLink.Text = "Súgó";
            this.sugoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.sugoLink_LinkClicked);
            //
            // label50
            //
            this.label50.AutoSize = true;
            this.label50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label50.Location = new System.Drawing.Point(24, 610);
            this.label50.Name = "label50";
            this.label50.Text = "Hibanapló küldése";
            this.label50.Click += new System.EventHandler(this.label50_Click);
            //
            // pUdvozlo
            //
            this.pUdvozlo.Controls.Add(this.lUdvozlo);
            this.pUdvozlo.Controls.Add(this.WelcomeOK);
            this.pUdvozlo.Location = new System.Drawing.Point(210, 60);
            this.pUdvozlo.Name = "pUdvozlo";
            this.pUdvozlo.Size = new System.Drawing.Size(676, 566);
            //
            // lUdvozlo
            //
            this.lUdvozlo.AutoSize = true;
            this.lUdvozlo.Location = new System.Drawing.Point(20, 20);
            this.lUdvozlo.Name = "lUdvozlo";
            this.lUdvozlo.Text = "Üdvözöljük! Adja meg adatait, válassza ki a képeket, és küldje el rendelését a labornak.";
            //
            // WelcomeOK
            //
            this.WelcomeOK.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.WelcomeOK.Image = global::NetLabor.Properties.Resources.gomb;
            this.WelcomeOK.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.WelcomeOK.Location = new System.Drawing.Point(20, 80);
            this.WelcomeOK.Name = "WelcomeOK";
            this.WelcomeOK.Size = new System.Drawing.Size(100, 32);
            this.WelcomeOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WelcomeOK.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.WelcomeOK.Click += new System.EventHandler(this.WelcomeOK_Click);
            this.WelcomeOK.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pSzemelyesAdatok
            //
            this.pSzemelyesAdatok.Controls.Add(this.lNev);
            this.pSzemelyesAdatok.Controls.Add(this.tbNev);
            this.pSzemelyesAdatok.Controls.Add(this.lCim);
            this.pSzemelyesAdatok.Controls.Add(this.tbCim);
            this.pSzemelyesAdatok.Controls.Add(this.lTelefon);
            this.pSzemelyesAdatok.Controls.Add(this.tbTelefon);
            this.pSzemelyesAdatok.Controls.Add(this.lEmail);
            this.pSzemelyesAdatok.Controls.Add(this.tbEmail);
            this.pSzemelyesAdatok.Location = new System.Drawing.Point(210, 60);
            this.pSzemelyesAdatok.Name = "pSzemelyesAdatok";
            this.pSzemelyesAdatok.Size = new System.Drawing.Size(676, 566);
            this.pSzemelyesAdatok.Visible = false;
            //
            // lNev
            //
            this.lNev.AutoSize = true;
            this.lNev.Location = new System.Drawing.Point(20, 23);
            this.lNev.Name = "lNev";
            this.lNev.Text = "Név:";
            //
            // tbNev
            //
            this.tbNev.Location = new System.Drawing.Point(120, 20);
            this.tbNev.Name = "tbNev";
            this.tbNev.Size = new System.Drawing.Size(300, 20);
            //
            // lCim
            //
            this.lCim.AutoSize = true;
            this.lCim.Location = new System.Drawing.Point(20, 53);
            this.lCim.Name = "lCim";
            this.lCim.Text = "Cím:";
            //
            // tbCim
            //
            this.tbCim.Location = new System.Drawing.Point(120, 50);
            this.tbCim.Name = "tbCim";
            this.tbCim.Size = new System.Drawing.Size(300, 20);
            //
            // lTelefon
            //
            this.lTelefon.AutoSize = true;
            this.lTelefon.Location = new System.Drawing.Point(20, 83);
            this.lTelefon.Name = "lTelefon";
            this.lTelefon.Text = "Telefon:";
            //
            // tbTelefon
            //
            this.tbTelefon.Location = new System.Drawing.Point(120, 80);
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.Size = new System.Drawing.Size(300, 20);
            //
            // lEmail
            //
            this.lEmail.AutoSize = true;
            this.lEmail.Location = new System.Drawing.Point(20, 113);
            this.lEmail.Name = "lEmail";
            this.lEmail.Text = "E-mail:";
            //
            // tbEmail
            //
            this.tbEmail.Location = new System.Drawing.Point(120, 110);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(300, 20);
            //
            // pKivalasztas
            //
            this.pKivalasztas.Controls.Add(this.pBoxKepHozzaadas);
            this.pKivalasztas.Controls.Add(this.pBoxKivalasztasElso);
            this.pKivalasztas.Controls.Add(this.pBoxKivalasztasElozo);
            this.pKivalasztas.Controls.Add(this.lOldal);
            this.pKivalasztas.Controls.Add(this.pBoxKivalaszatsKovetkezo);
            this.pKivalasztas.Controls.Add(this.pBoxKivalasztasUtolso);
            this.pKivalasztas.Controls.Add(this.pBoxKivalsztasTovabb);
            this.pKivalasztas.Location = new System.Drawing.Point(210, 60);
            this.pKivalasztas.Name = "pKivalasztas";
            this.pKivalasztas.Size = new System.Drawing.Size(676, 566);
            this.pKivalasztas.Visible = false;
            //
            // pBoxKepHozzaadas
            //
            this.pBoxKepHozzaadas.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxKepHozzaadas.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKepHozzaadas.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKepHozzaadas.Location = new System.Drawing.Point(10, 380);
            this.pBoxKepHozzaadas.Name = "pBoxKepHozzaadas";
            this.pBoxKepHozzaadas.Size = new System.Drawing.Size(120, 32);
            this.pBoxKepHozzaadas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKepHozzaadas.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxKepHozzaadas.Click += new System.EventHandler(this.pBoxKepHozzaadas_Click);
            this.pBoxKepHozzaadas.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxKivalasztasElso
            //
            this.pBoxKivalasztasElso.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxKivalasztasElso.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalasztasElso.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalasztasElso.Location = new System.Drawing.Point(200, 380);
            this.pBoxKivalasztasElso.Name = "pBoxKivalasztasElso";
            this.pBoxKivalasztasElso.Size = new System.Drawing.Size(40, 32);
            this.pBoxKivalasztasElso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKivalasztasElso.Visible = false;
            this.pBoxKivalasztasElso.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxKivalasztasElso.Click += new System.EventHandler(this.pBoxKivalasztasElso_Click);
            this.pBoxKivalasztasElso.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxKivalasztasElozo
            //
            this.pBoxKivalasztasElozo.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxKivalasztasElozo.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalasztasElozo.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalasztasElozo.Location = new System.Drawing.Point(250, 380);
            this.pBoxKivalasztasElozo.Name = "pBoxKivalasztasElozo";
            this.pBoxKivalasztasElozo.Size = new System.Drawing.Size(40, 32);
            this.pBoxKivalasztasElozo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKivalasztasElozo.Visible = false;
            this.pBoxKivalasztasElozo.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxKivalasztasElozo.Click += new System.EventHandler(this.pBoxKivalasztasElozo_Click);
            this.pBoxKivalasztasElozo.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // lOldal
            //
            this.lOldal.AutoSize = true;
            this.lOldal.Location = new System.Drawing.Point(300, 390);
            this.lOldal.Name = "lOldal";
            this.lOldal.Text = "1/1. oldal";
            //
            // pBoxKivalaszatsKovetkezo
            //
            this.pBoxKivalaszatsKovetkezo.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxKivalaszatsKovetkezo.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalaszatsKovetkezo.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalaszatsKovetkezo.Location = new System.Drawing.Point(400, 380);
            this.pBoxKivalaszatsKovetkezo.Name = "pBoxKivalaszatsKovetkezo";
            this.pBoxKivalaszatsKovetkezo.Size = new System.Drawing.Size(40, 32);
            this.pBoxKivalaszatsKovetkezo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKivalaszatsKovetkezo.Visible = false;
            this.pBoxKivalaszatsKovetkezo.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxKivalaszatsKovetkezo.Click += new System.EventHandler(this.pBoxKivalaszatsKovetkezo_Click);
            this.pBoxKivalaszatsKovetkezo.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxKivalasztasUtolso
            //
            this.pBoxKivalasztasUtolso.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxKivalasztasUtolso.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalasztasUtolso.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalasztasUtolso.Location = new System.Drawing.Point(450, 380);
            this.pBoxKivalasztasUtolso.Name = "pBoxKivalasztasUtolso";
            this.pBoxKivalasztasUtolso.Size = new System.Drawing.Size(40, 32);
            this.pBoxKivalasztasUtolso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKivalasztasUtolso.Visible = false;
            this.pBoxKivalasztasUtolso.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxKivalasztasUtolso.Click += new System.EventHandler(this.pBoxKivalasztasUtolso_Click);
            this.pBoxKivalasztasUtolso.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxKivalsztasTovabb
            //
            this.pBoxKivalsztasTovabb.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxKivalsztasTovabb.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalsztasTovabb.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxKivalsztasTovabb.Location = new System.Drawing.Point(560, 500);
            this.pBoxKivalsztasTovabb.Name = "pBoxKivalsztasTovabb";
            this.pBoxKivalsztasTovabb.Size = new System.Drawing.Size(100, 32);
            this.pBoxKivalsztasTovabb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxKivalsztasTovabb.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxKivalsztasTovabb.Click += new System.EventHandler(this.pBoxKivalsztasTovabb_Click);
            this.pBoxKivalsztasTovabb.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pParameterek
            //
            this.pParameterek.Controls.Add(this.lKepSzamCim);
            this.pParameterek.Controls.Add(this.lKepSzam);
            this.pParameterek.Controls.Add(this.pBoxParameterekVissza);
            this.pParameterek.Controls.Add(this.pboxParameterekTovabb);
            this.pParameterek.Location = new System.Drawing.Point(210, 60);
            this.pParameterek.Name = "pParameterek";
            this.pParameterek.Size = new System.Drawing.Size(676, 566);
            this.pParameterek.Visible = false;
            //
            // lKepSzamCim
            //
            this.lKepSzamCim.AutoSize = true;
            this.lKepSzamCim.Location = new System.Drawing.Point(20, 23);
            this.lKepSzamCim.Name = "lKepSzamCim";
            this.lKepSzamCim.Text = "Példányszám képenként:";
            //
            // lKepSzam
            //
            this.lKepSzam.Location = new System.Drawing.Point(200, 20);
            this.lKepSzam.Name = "lKepSzam";
            this.lKepSzam.Size = new System.Drawing.Size(60, 20);
            this.lKepSzam.Text = "1";
            this.lKepSzam.Click += new System.EventHandler(this.lKepSzam_Click);
            //
            // pBoxParameterekVissza
            //
            this.pBoxParameterekVissza.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxParameterekVissza.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxParameterekVissza.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxParameterekVissza.Location = new System.Drawing.Point(20, 500);
            this.pBoxParameterekVissza.Name = "pBoxParameterekVissza";
            this.pBoxParameterekVissza.Size = new System.Drawing.Size(100, 32);
            this.pBoxParameterekVissza.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxParameterekVissza.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxParameterekVissza.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBoxParameterekVissza_MouseClick);
            this.pBoxParameterekVissza.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pboxParameterekTovabb
            //
            this.pboxParameterekTovabb.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pboxParameterekTovabb.Image = global::NetLabor.Properties.Resources.gomb;
            this.pboxParameterekTovabb.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pboxParameterekTovabb.Location = new System.Drawing.Point(560, 500);
            this.pboxParameterekTovabb.Name = "pboxParameterekTovabb";
            this.pboxParameterekTovabb.Size = new System.Drawing.Size(100, 32);
            this.pboxParameterekTovabb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxParameterekTovabb.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pboxParameterekTovabb.Click += new System.EventHandler(this.pboxParameterekTovabb_Click);
            this.pboxParameterekTovabb.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pboxParameterekTovabb_MouseClick);
            this.pboxParameterekTovabb.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pFeltetelek
            //
            this.pFeltetelek.Controls.Add(this.lFeltetelekCim);
            this.pFeltetelek.Controls.Add(this.lbSzallitasiFeltetelek);
            this.pFeltetelek.Controls.Add(this.llArInfo);
            this.pFeltetelek.Controls.Add(this.pbOke);
            this.pFeltetelek.Location = new System.Drawing.Point(210, 60);
            this.pFeltetelek.Name = "pFeltetelek";
            this.pFeltetelek.Size = new System.Drawing.Size(676, 566);
            this.pFeltetelek.Visible = false;
            //
            // lFeltetelekCim
            //
            this.lFeltetelekCim.AutoSize = true;
            this.lFeltetelekCim.Location = new System.Drawing.Point(20, 20);
            this.lFeltetelekCim.Name = "lFeltetelekCim";
            this.lFeltetelekCim.Text = "Szállítási feltételek:";
            //
            // lbSzallitasiFeltetelek
            //
            this.lbSzallitasiFeltetelek.Location = new System.Drawing.Point(20, 40);
            this.lbSzallitasiFeltetelek.Multiline = true;
            this.lbSzallitasiFeltetelek.Name = "lbSzallitasiFeltetelek";
            this.lbSzallitasiFeltetelek.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbSzallitasiFeltetelek.Size = new System.Drawing.Size(636, 300);
            this.lbSzallitasiFeltetelek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbSzallitasiFeltetelek_KeyPress);
            //
            // llArInfo
            //
            this.llArInfo.AutoSize = true;
            this.llArInfo.Location = new System.Drawing.Point(20, 350);
            this.llArInfo.Name = "llArInfo";
            this.llArInfo.TabStop = true;
            this.llArInfo.Text = "Árinformáció";
            this.llArInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llArInfo_LinkClicked);
            //
            // pbOke
            //
            this.pbOke.disabledImage = global::NetLabor.Properties.Resources.gombTiltott;
            this.pbOke.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pbOke.Image = global::NetLabor.Properties.Resources.gomb;
            this.pbOke.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pbOke.Location = new System.Drawing.Point(560, 500);
            this.pbOke.Name = "pbOke";
            this.pbOke.Size = new System.Drawing.Size(100, 32);
            this.pbOke.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbOke.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pbOke.Click += new System.EventHandler(this.pbOke_Click);
            this.pbOke.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pLeadott
            //
            this.pLeadott.Controls.Add(this.lLeadottDatumCim);
            this.pLeadott.Controls.Add(this.lLeadottDatum);
            this.pLeadott.Controls.Add(this.lLeadottPartnerCim);
            this.pLeadott.Controls.Add(this.lLeadottPartner);
            this.pLeadott.Controls.Add(this.lLeadottDBCim);
            this.pLeadott.Controls.Add(this.lLeadottDB);
            this.pLeadott.Controls.Add(this.lLeadottArCim);
            this.pLeadott.Controls.Add(this.lLeadottAr);
            this.pLeadott.Controls.Add(this.lLeadottSzallitasiModCim);
            this.pLeadott.Controls.Add(this.lLeadottSzallitasiMod);
            this.pLeadott.Controls.Add(this.lLeadottSzallitasiKoltsegCim);
            this.pLeadott.Controls.Add(this.lLeadottSzallitasiKoltseg);
            this.pLeadott.Controls.Add(this.tbLeadottKepek);
            this.pLeadott.Controls.Add(this.pBoxLeadottElso);
            this.pLeadott.Controls.Add(this.pBoxLeadottElozo);
            this.pLeadott.Controls.Add(this.pBoxLeadottKovetkezo);
            this.pLeadott.Controls.Add(this.pBoxLeadottUtolso);
            this.pLeadott.Controls.Add(this.pbLeadottTorles);
            this.pLeadott.Location = new System.Drawing.Point(210, 60);
            this.pLeadott.Name = "pLeadott";
            this.pLeadott.Size = new System.Drawing.Size(676, 566);
            this.pLeadott.Visible = false;
            //
            // lLeadottDatumCim
            //
            this.lLeadottDatumCim.AutoSize = true;
            this.lLeadottDatumCim.Location = new System.Drawing.Point(20, 20);
            this.lLeadottDatumCim.Name = "lLeadottDatumCim";
            this.lLeadottDatumCim.Text = "Dátum:";
            //
            // lLeadottDatum
            //
            this.lLeadottDatum.AutoSize = true;
            this.lLeadottDatum.Location = new System.Drawing.Point(160, 20);
            this.lLeadottDatum.Name = "lLeadottDatum";
            //
            // lLeadottPartnerCim
            //
            this.lLeadottPartnerCim.AutoSize = true;
            this.lLeadottPartnerCim.Location = new System.Drawing.Point(20, 45);
            this.lLeadottPartnerCim.Name = "lLeadottPartnerCim";
            this.lLeadottPartnerCim.Text = "Partner:";
            //
            // lLeadottPartner
            //
            this.lLeadottPartner.AutoSize = true;
            this.lLeadottPartner.Location = new System.Drawing.Point(160, 45);
            this.lLeadottPartner.Name = "lLeadottPartner";
            //
            // lLeadottDBCim
            //
            this.lLeadottDBCim.AutoSize = true;
            this.lLeadottDBCim.Location = new System.Drawing.Point(20, 70);
            this.lLeadottDBCim.Name = "lLeadottDBCim";
            this.lLeadottDBCim.Text = "Darabszám:";
            //
            // lLeadottDB
            //
            this.lLeadottDB.AutoSize = true;
            this.lLeadottDB.Location = new System.Drawing.Point(160, 70);
            this.lLeadottDB.Name = "lLeadottDB";
            //
            // lLeadottArCim
            //
            this.lLeadottArCim.AutoSize = true;
            this.lLeadottArCim.Location = new System.Drawing.Point(20, 95);
            this.lLeadottArCim.Name = "lLeadottArCim";
            this.lLeadottArCim.Text = "Ár:";
            //
            // lLeadottAr
            //
            this.lLeadottAr.AutoSize = true;
            this.lLeadottAr.Location = new System.Drawing.Point(160, 95);
            this.lLeadottAr.Name = "lLeadottAr";
            //
            // lLeadottSzallitasiModCim
            //
            this.lLeadottSzallitasiModCim.AutoSize = true;
            this.lLeadottSzallitasiModCim.Location = new System.Drawing.Point(20, 120);
            this.lLeadottSzallitasiModCim.Name = "lLeadottSzallitasiModCim";
            this.lLeadottSzallitasiModCim.Text = "Szállítási mód:";
            //
            // lLeadottSzallitasiMod
            //
            this.lLeadottSzallitasiMod.AutoSize = true;
            this.lLeadottSzallitasiMod.Location = new System.Drawing.Point(160, 120);
            this.lLeadottSzallitasiMod.Name = "lLeadottSzallitasiMod";
            //
            // lLeadottSzallitasiKoltsegCim
            //
            this.lLeadottSzallitasiKoltsegCim.AutoSize = true;
            this.lLeadottSzallitasiKoltsegCim.Location = new System.Drawing.Point(20, 145);
            this.lLeadottSzallitasiKoltsegCim.Name = "lLeadottSzallitasiKoltsegCim";
            this.lLeadottSzallitasiKoltsegCim.Text = "Szállítási költség:";
            //
            // lLeadottSzallitasiKoltseg
            //
            this.lLeadottSzallitasiKoltseg.AutoSize = true;
            this.lLeadottSzallitasiKoltseg.Location = new System.Drawing.Point(160, 145);
            this.lLeadottSzallitasiKoltseg.Name = "lLeadottSzallitasiKoltseg";
            //
            // tbLeadottKepek
            //
            this.tbLeadottKepek.Location = new System.Drawing.Point(20, 175);
            this.tbLeadottKepek.Multiline = true;
            this.tbLeadottKepek.Name = "tbLeadottKepek";
            this.tbLeadottKepek.ReadOnly = true;
            this.tbLeadottKepek.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLeadottKepek.Size = new System.Drawing.Size(636, 300);
            //
            // pBoxLeadottElso
            //
            this.pBoxLeadottElso.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxLeadottElso.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottElso.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottElso.Location = new System.Drawing.Point(20, 500);
            this.pBoxLeadottElso.Name = "pBoxLeadottElso";
            this.pBoxLeadottElso.Size = new System.Drawing.Size(40, 32);
            this.pBoxLeadottElso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLeadottElso.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxLeadottElso.Click += new System.EventHandler(this.pBoxLeadottElso_Click);
            this.pBoxLeadottElso.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxLeadottElozo
            //
            this.pBoxLeadottElozo.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxLeadottElozo.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottElozo.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottElozo.Location = new System.Drawing.Point(70, 500);
            this.pBoxLeadottElozo.Name = "pBoxLeadottElozo";
            this.pBoxLeadottElozo.Size = new System.Drawing.Size(40, 32);
            this.pBoxLeadottElozo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLeadottElozo.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxLeadottElozo.Click += new System.EventHandler(this.pBoxLeadottElozo_Click);
            this.pBoxLeadottElozo.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxLeadottKovetkezo
            //
            this.pBoxLeadottKovetkezo.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxLeadottKovetkezo.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottKovetkezo.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottKovetkezo.Location = new System.Drawing.Point(120, 500);
            this.pBoxLeadottKovetkezo.Name = "pBoxLeadottKovetkezo";
            this.pBoxLeadottKovetkezo.Size = new System.Drawing.Size(40, 32);
            this.pBoxLeadottKovetkezo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLeadottKovetkezo.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxLeadottKovetkezo.Click += new System.EventHandler(this.pBoxLeadottKovetkezo_Click);
            this.pBoxLeadottKovetkezo.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pBoxLeadottUtolso
            //
            this.pBoxLeadottUtolso.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pBoxLeadottUtolso.Image = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottUtolso.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pBoxLeadottUtolso.Location = new System.Drawing.Point(170, 500);
            this.pBoxLeadottUtolso.Name = "pBoxLeadottUtolso";
            this.pBoxLeadottUtolso.Size = new System.Drawing.Size(40, 32);
            this.pBoxLeadottUtolso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLeadottUtolso.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pBoxLeadottUtolso.Click += new System.EventHandler(this.pBoxLeadottUtolso_Click);
            this.pBoxLeadottUtolso.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // pbLeadottTorles
            //
            this.pbLeadottTorles.disabledImage = global::NetLabor.Properties.Resources.gombTiltott;
            this.pbLeadottTorles.ErrorImage = global::NetLabor.Properties.Resources.gombAktiv;
            this.pbLeadottTorles.Image = global::NetLabor.Properties.Resources.gomb;
            this.pbLeadottTorles.InitialImage = global::NetLabor.Properties.Resources.gomb;
            this.pbLeadottTorles.Location = new System.Drawing.Point(560, 500);
            this.pbLeadottTorles.Name = "pbLeadottTorles";
            this.pbLeadottTorles.Size = new System.Drawing.Size(100, 32);
            this.pbLeadottTorles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLeadottTorles.MouseLeave += new System.EventHandler(this.gomb_MouseLeave);
            this.pbLeadottTorles.Click += new System.EventHandler(this.pbLeadottTorles_Click);
            this.pbLeadottTorles.MouseEnter += new System.EventHandler(this.gomb_MouseEnter);
            //
            // MainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.pUdvozlo);
            this.Controls.Add(this.pSzemelyesAdatok);
            this.Controls.Add(this.pKivalasztas);
            this.Controls.Add(this.pParameterek);
            this.Controls.Add(this.pFeltetelek);
            this.Controls.Add(this.pLeadott);
            this.Controls.Add(this.pBoxSzemelyesAdatok);
            this.Controls.Add(this.pBoxLeadottRendelesek);
            this.Controls.Add(this.pBoxKivalasztas);
            this.Controls.Add(this.pBoxParameterek);
            this.Controls.Add(this.pBoxFeltetelek);
            this.Controls.Add(this.pBoxLeftMenu);
            this.Controls.Add(this.pBoxClose);
            this.Controls.Add(this.pBoxMinimalizalas);
            this.Controls.Add(this.pictureBox21);
            this.Controls.Add(this.sugoLink);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NetLabor";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.pUdvozlo.ResumeLayout(false);
            this.pUdvozlo.PerformLayout();
            this.pSzemelyesAdatok.ResumeLayout(false);
            this.pSzemelyesAdatok.PerformLayout();
            this.pKivalasztas.ResumeLayout(false);
            this.pKivalasztas.PerformLayout();
            this.pParameterek.ResumeLayout(false);
            this.pParameterek.PerformLayout();
            this.pFeltetelek.ResumeLayout(false);
            this.pFeltetelek.PerformLayout();
            this.pLeadott.ResumeLayout(false);
            this.pLeadott.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Alvas.Windows.Forms.ShapeForms.BitmapRegion background;
        private Alvas.Windows.Forms.ShapeForms.RegionManager regionManager1;
        private EnterpriseDT.Net.Ftp.SecureFTPConnection sFTP;
        private System.ComponentModel.BackgroundWorker bgRefresh;
        private PrivateSettings.SettingContainer completedOrders;
        private PrivateSettings.Setting usOrders;
        private PrivateSettings.SettingContainer partnerSettings;
        private PrivateSettings.Setting partnerNev;
        private PrivateSettings.Setting partnerFTP;
        private PrivateSettings.Setting ftpFelhasznalo;
        private PrivateSettings.Setting ftpJelszo;
        private PrivateSettings.Setting szallitasiFeltetelek;
        private PrivateSettings.Setting arInfo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox pBoxSzemelyesAdatok;
        private System.Windows.Forms.PictureBox pBoxLeadottRendelesek;
        private System.Windows.Forms.PictureBox pBoxKivalasztas;
        private System.Windows.Forms.PictureBox pBoxParameterek;
        private System.Windows.Forms.PictureBox pBoxFeltetelek;
        private System.Windows.Forms.PictureBox pBoxLeftMenu;
        private System.Windows.Forms.PictureBox pBoxClose;
        private System.Windows.Forms.PictureBox pBoxMinimalizalas;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.LinkLabel sugoLink;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel pUdvozlo;
        private System.Windows.Forms.Label lUdvozlo;
        private System.Windows.Forms.PictureBox WelcomeOK;
        private System.Windows.Forms.Panel pSzemelyesAdatok;
        private System.Windows.Forms.Label lNev;
        private System.Windows.Forms.Label lCim;
        private System.Windows.Forms.Label lTelefon;
        private System.Windows.Forms.Label lEmail;
        private System.Windows.Forms.TextBox tbNev;
        private System.Windows.Forms.TextBox tbCim;
        private System.Windows.Forms.TextBox tbTelefon;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Panel pKivalasztas;
        private System.Windows.Forms.PictureBox pBoxKepHozzaadas;
        private System.Windows.Forms.PictureBox pBoxKivalasztasElso;
        private System.Windows.Forms.PictureBox pBoxKivalasztasElozo;
        private System.Windows.Forms.Label lOldal;
        private System.Windows.Forms.PictureBox pBoxKivalaszatsKovetkezo;
        private System.Windows.Forms.PictureBox pBoxKivalasztasUtolso;
        private System.Windows.Forms.PictureBox pBoxKivalsztasTovabb;
        private System.Windows.Forms.Panel pParameterek;
        private System.Windows.Forms.Label lKepSzamCim;
        private System.Windows.Forms.TextBox lKepSzam;
        private System.Windows.Forms.PictureBox pBoxParameterekVissza;
        private System.Windows.Forms.PictureBox pboxParameterekTovabb;
        private System.Windows.Forms.Panel pFeltetelek;
        private System.Windows.Forms.Label lFeltetelekCim;
        private System.Windows.Forms.TextBox lbSzallitasiFeltetelek;
        private System.Windows.Forms.LinkLabel llArInfo;
        private NetLabor.pictureButton pbOke;
        private System.Windows.Forms.Panel pLeadott;
        private System.Windows.Forms.Label lLeadottDatumCim;
        private System.Windows.Forms.Label lLeadottPartnerCim;
        private System.Windows.Forms.Label lLeadottDBCim;
        private System.Windows.Forms.Label lLeadottArCim;
        private System.Windows.Forms.Label lLeadottSzallitasiModCim;
        private System.Windows.Forms.Label lLeadottSzallitasiKoltsegCim;
        private System.Windows.Forms.Label lLeadottDatum;
        private System.Windows.Forms.Label lLeadottPartner;
        private System.Windows.Forms.Label lLeadottDB;
        private System.Windows.Forms.Label lLeadottAr;
        private System.Windows.Forms.Label lLeadottSzallitasiMod;
        private System.Windows.Forms.Label lLeadottSzallitasiKoltseg;
        private System.Windows.Forms.TextBox tbLeadottKepek;
        private System.Windows.Forms.PictureBox pBoxLeadottElso;
        private System.Windows.Forms.PictureBox pBoxLeadottElozo;
        private System.Windows.Forms.PictureBox pBoxLeadottKovetkezo;
        private System.Windows.Forms.PictureBox pBoxLeadottUtolso;
        private NetLabor.pictureButton pbLeadottTorles;
    }
}
