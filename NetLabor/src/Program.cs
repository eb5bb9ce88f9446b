/*
 * Starts the Windows Forms application and holds its process-wide state and helpers. Main reads
 * the install folder from the current user's registry, makes sure the per-user log and thumbnail
 * folders exist, copies default settings files into the user profile, opens a timestamped log and
 * runs MainForm. Logging works through one shared StreamWriter: enableLogging opens it, and
 * writeLog appends timestamped lines or reopens the log when the writer is missing. The menu
 * helpers use a PictureBox's InitialImage as its normal picture and ErrorImage as its highlighted
 * picture. activeMenuTag is set by the click handlers and read by the mouse-out handlers, so the
 * selected item stays highlighted. checkConnection2 tests connectivity by downloading a version
 * file and reports progress into a RichTextBox.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Net;
using System.IO;
using System.IO.Compression;
using System.Text;
using Framework.Controls.ProgressBar;
using System.Drawing;
using System.Drawing.Printing;

namespace NetLabor
{
    static class Program
    {
        internal static string programVersion = "1.16";
        /// <summary>
        /// Install folder read from the registry; the default settings files are copied from here.
        /// </summary>
        internal static string programPath = "";
        /// <summary>
        /// Ends in a backslash, because log file names are appended to it directly.
        /// </summary>
        internal static string strLogPath = "";
        internal static string thumbPath = "";
        internal static string strAttachmentPath = "";
        /// <summary>
        /// Set to true only by a successful checkConnection2; nothing shown here sets it back to
        /// false.
        /// </summary>
        internal static bool networkConnected = false;
        internal static bool partnerDbOk = false;
        internal static string home = "http://labservice.example/";
        /// <summary>
        /// Base URL for getServiceUrl; it always ends in a slash.
        /// </summary>
        internal static string servicesHome = home + "brilanixWS/";
        /// <summary>
        /// Current log level. enableLogging overwrites it, and writeLog passes it along, but
        /// entries are not filtered by it.
        /// </summary>
        internal static int logLevel = 0;
        /// <summary>
        /// Null whenever logging is off or failed to open; writeLog uses null to trigger a reopen.
        /// </summary>
        internal static StreamWriter logFileStream = null;

        /// <summary>
        /// Tag of the menu item last clicked. The mouse-out handlers compare each item's Tag string
        /// with it to restore the highlight.
        /// </summary>
        public static string activeMenuTag = "";
        /// <summary>
        /// Holds the raw ASCII text of the downloaded version file after a successful connection
        /// test; stays "0.0" until then.
        /// </summary>
        public static string onlineVersion = "0.0";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Any exception escaping startup or the message loop is logged here instead of
            // crashing the process.
            try
            {
                // Without this key the install folder is unknown and the settings files cannot be
                // found, so startup stops.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\FenbeTro.\NetLabor");

                if (key != null)
                {
                    // load values
                    programPath = (string)key.GetValue("InstallFolder");
                    // set Log path
                    strLogPath = (string)key.GetValue("LogFolder");
                    // set thumbNail path
                    thumbPath = (string)key.GetValue("ThumbNailFolder");
                    key.Close();
                }
                else
                {
                    // Application.Exit does not end Main, so the return below is what stops
                    // startup before any logging or form is created.
                    MessageBox.Show("Nem találhatók a program használatához nélkülözhetetlen regisztrációs bejegyzések. Kérjük telepítse újra a programot!");
                    // Application.Exit does not stop Main here, so Main returns itself.
                    Application.Exit();                    
                    return;
                }
                // The LogFolder and ThumbNailFolder values read from the registry are replaced
                // here by fixed folders under the roaming application-data directory.
                strLogPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fujifilm\\NetLabor\\Log\\"; 
                thumbPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fujifilm\\NetLabor\\Thumbnail\\";

                // Check if strLogPath and thumbpath exists
                System.IO.DirectoryInfo Di = new System.IO.DirectoryInfo(strLogPath);
                // DirectoryInfo.Create also creates any missing parent folders, so the whole chain
                // under ApplicationData is built on the first run.
                if (Di == null || !Di.Exists)
                {
                    Di.Create();
                }
                Di = new System.IO.DirectoryInfo(thumbPath);
                if (Di == null || !Di.Exists)
                {
                    Di.Create();
                }

                //Copying program settings files to userprofile
                FileInfo progSettingsPartner, userSettingsPartner;
                // Copying happens only when the user has no copy yet, so existing per-user
                // settings are never overwritten. A failure is ignored, and the program starts
                // with whatever settings are present.
                try
                {
                    progSettingsPartner = new FileInfo(programPath + "\\partnerSettings.xml");
                    userSettingsPartner = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fujifilm\\NetLabor\\partnerSettings.xml");
                    if (progSettingsPartner.Exists && !userSettingsPartner.Exists)
                    {
                        File.Copy(progSettingsPartner.FullName, userSettingsPartner.FullName);
                    }
                }
                catch
                {
                }

                FileInfo progSettingsUser, userSettingsUser;
                try
                {
                    progSettingsUser = new FileInfo(programPath + "\\userSettings.xml");
                    userSettingsUser = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fujifilm\\NetLabor\\userSettings.xml");
                    if (progSettingsUser.Exists && !userSettingsUser.Exists)
                    {
                        File.Copy(progSettingsUser.FullName, userSettingsUser.FullName);
                    }
                }
                catch
                {
                }
                        
                // Logolas bekapcsolasa
                logLevel = 10;
                // The name carries seconds, for example NetLabor_240105_093012.log, so each start
                // normally gets its own file. enableLogging sets logLevel to 9, replacing the 10
                // assigned above.
                enableLogging(9, strLogPath + "NetLabor_" + DateTime.Now.ToString("yyMMdd_HHmmss") + ".log");
                writeLog("Telepítési könyvtár: " + programPath);
                writeLog("Log könyvtár: " + strLogPath);
                writeLog("Thumbnail könyvtár: " + thumbPath);
                writeLog("Alkalmazás indul...");

                // Logs the assembly's full display name, which includes its version.
                writeLog("Program verzió:" + System.Reflection.Assembly.GetExecutingAssembly().FullName);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Blocks until the main form closes; the exit line below is written only after the
                // message loop ends normally.
                Application.Run(new MainForm());
                
                writeLog("Application exit.");
            }
            catch (Exception ex)
            {
                // Logging may itself be what failed, so its errors are swallowed to keep the
                // exception handler from throwing.
                try
                {
                    writeException("Exception in program:", ex);
                }
                catch (Exception)
                {
                }
            }
        }

        
        /// <summary>
        /// Keeps only the text after the last '/' and appends it to servicesHome. For example,
        /// "x/y/Orders.asmx" becomes servicesHome + "Orders.asmx". With no slash, LastIndexOf
        /// returns -1, +1 gives 0, and the whole string is kept. A null argument throws.
        /// </summary>
        public static string getServiceUrl(string service)
        {
            return servicesHome + service.Substring(service.LastIndexOf('/')+ 1);
        }

        /// <summary>
        /// Concatenates every command-line argument without separators, including the executable
        /// path that GetCommandLineArgs returns first, and logs the result.
        /// </summary>
        private static string GetLockFile() 
        {
            string lockFile = "";
            string[] args = System.Environment.GetCommandLineArgs();
            foreach (string arg in args) 
            {
                lockFile += arg;
            }
            writeLog("lockFile:" + lockFile);           
            return lockFile;
        }

        /// <summary>
        /// Aktivalja a logolast a parameterul megadott fajlba, log level-lel.
        /// </summary>
        public static void enableLogging(int logLevel, string logFileName)
        {
            // Every failure, including failing to open the file, is swallowed, so logFileStream
            // can stay null after this call.
            try
            {
                //kitorli a 30 napnl regebbi fileokat
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(strLogPath);
                if (dir == null || !dir.Exists)
                {
                    dir.Create();
                }
                // Cleans the folder in strLogPath, not necessarily the folder of logFileName.
                // Files created more than 30 days ago are deleted, and a file that cannot be
                // deleted is skipped.
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                {
                    try
                    {
                    if (file.CreationTime < DateTime.Now.AddDays(-30)) file.Delete();
                    }
                    catch { }
                }

                FileInfo logFile = new FileInfo(logFileName);
                // OpenOrCreate does not truncate an existing file. FileShare.Read lets other
                // programs read the log while it is open.
                logFileStream =  new StreamWriter(
                    logFile.Open(FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read));
                // Each line reaches the disk immediately, so the log survives a crash.
                logFileStream.AutoFlush = true;
                // The parameter shadows the field, so the class name is needed to assign the
                // field.
                Program.logLevel = logLevel;
                writeLog("Logolás bekapcsolva.");
            }
            catch { }
        }

        /// <summary>
        /// Kikapcsolja a logolast.
        /// </summary>
        public static void disableLogging()
        {
            // Close on a null writer throws, and that exception is swallowed, so this is harmless
            // when logging is already off.
            try
            {
                logFileStream.Close();
            }
            catch { }
            logFileStream = null;
        }

        /// <summary>
        /// Naploz egy entry-t DEBUG level-lel.
        /// </summary>
        public static void writeLog(string entry)
        {
            // Forwards with the current logLevel as the entry level.
            writeLog(entry, logLevel);
        }

        /// <summary>
        /// Naploz egy hiba entry-t az ERROR loglevellel
        /// </summary>
        public static void writeException(string entry, Exception E)
        {
            // The inner exception is concatenated as an object, so its ToString text (type,
            // message and stack trace) is logged, while only the Message of the outer exception
            // appears.
            string Exmsg = "";
            if (E.Message != null) Exmsg += E.Message;
            if (E.InnerException != null) Exmsg += " " + E.InnerException;
            writeLog( "Hiba történt: " + entry + ", hiba infó: " + Exmsg, logLevel);
        }

        /// <summary>
        /// entryLevel is not consulted; every entry is written whenever a writer exists.
        /// </summary>
        public static void writeLog(string entry, int entryLevel)
        {
            try
            {
                DateTime date = DateTime.Now;
                if (logFileStream != null)
                {
                    // Produces lines like " > 2024-01-05 09:30:12.005 |  | text". Milliseconds are
                    // padded to three digits, and the middle field is empty because
                    // getCurrentMethodName returns "".
                    logFileStream.WriteLine(" > " + date.ToString("yyyy-MM-dd HH:mm:ss.") + date.Millisecond.ToString().PadLeft(3, '0') + " | " + getCurrentMethodName() + " | " + entry);
                }
                else 
                {
                    // With no writer, the log is reopened under a new timestamped name. The entry
                    // being logged at that moment is not written.
                    disableLogging();
                    enableLogging(9, strLogPath + "NetLabor_" + DateTime.Now.ToString("yyMMdd_HHmmss") + ".log");
                }
            }
            catch { disableLogging(); enableLogging(9, strLogPath + "NetLabor_" + DateTime.Now.ToString("yyMMdd_HHmmss") + ".log"); }
        }

        /// <summary>
        /// Always returns an empty string, leaving the method-name column of each log line blank.
        /// </summary>
        public static string getCurrentMethodName()
        {
                return "";
        }

        /// <summary>
        /// Mouse-over for top menu items. It resets every top and left item to its normal image,
        /// then highlights the sender and brings it to the front. A sender that is not a PictureBox
        /// causes a NullReferenceException, which is caught and logged.
        /// </summary>
        public static void menuOver(object sender, PictureBox[] topMenu, PictureBox[] leftMenu)
        {
            try
            {
                for (int i = 0; i < topMenu.Length; i++)
                {
                    topMenu[i].Image = topMenu[i].InitialImage;
                }
                for (int j = 0; j < leftMenu.Length; j++)
                {
                    leftMenu[j].Image = leftMenu[j].InitialImage;
                }
                (sender as PictureBox).Image = (sender as PictureBox).ErrorImage;
                (sender as PictureBox).BringToFront();
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture to active.", ex);
            }
        }

        /// <summary>
        /// Mouse-out for top menu items. It restores the sender, then re-highlights any item whose
        /// Tag matches activeMenuTag, so the selected item keeps its highlight after the pointer
        /// leaves.
        /// </summary>
        public static void menuOut(object sender, PictureBox[] topMenu, PictureBox[] leftMenu)
        {
            try
            {
                (sender as PictureBox).Image = (sender as PictureBox).InitialImage;
                for (int i = 0; i < topMenu.Length; i++)
                {
                    // A null Tag throws here; the exception is caught below, and the remaining
                    // items are left unchanged.
                    if (topMenu[i].Tag.ToString() == activeMenuTag)
                    {
                        topMenu[i].Image = topMenu[i].ErrorImage;
                        topMenu[i].BringToFront();


                    }
                }
                for (int j = 0; j < leftMenu.Length; j++)
                {
                    if (leftMenu[j].Tag.ToString() == activeMenuTag)
                    {
                        leftMenu[j].Image = leftMenu[j].ErrorImage;
                    }
                }
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture back.", ex);
            }
        }

        /// <summary>
        /// The clicked item keeps the highlight it got from menuOver, because only the other top
        /// items are reset. All left items are reset, since a top selection replaces any left one.
        /// </summary>
        internal static void topMenuClick(object sender, PictureBox[] topMenu, PictureBox[] leftMenu)
        {
            try
            {
                // Recorded before the loops, so the comparison below and later mouse-out handlers
                // see the new selection.
                activeMenuTag = (sender as PictureBox).Tag.ToString();
                for (int i = 0; i < topMenu.Length; i++)
                {
                    if (topMenu[i].Tag.ToString() != activeMenuTag)
                    {
                        topMenu[i].Image = topMenu[i].InitialImage;
                    }
                }
                for (int j = 0; j < leftMenu.Length; j++)
                {
                    leftMenu[j].Image = leftMenu[j].InitialImage;
                }
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture back.", ex);
            }
        }

        /// <summary>
        /// Same behaviour as menuOver, used for the left menu.
        /// </summary>
        public static void leftMenuOver(object sender, PictureBox[] topMenu, PictureBox[] leftMenu)
        {
            try
            {
                for (int i = 0; i < topMenu.Length; i++)
                {
                    topMenu[i].Image = topMenu[i].InitialImage;
                }
                for (int j = 0; j < leftMenu.Length; j++)
                {
                    leftMenu[j].Image = leftMenu[j].InitialImage;
                }
                (sender as PictureBox).Image = (sender as PictureBox).ErrorImage;
                (sender as PictureBox).BringToFront();
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture to active.", ex);
            }
        }

        /// <summary>
        /// Mirrors menuOut. Here the matching left item is brought to the front, while a matching
        /// top item is only re-highlighted.
        /// </summary>
        public static void leftMenuOut(object sender, PictureBox[] topMenu, PictureBox[] leftMenu)
        {
            try
            {
                    (sender as PictureBox).Image = (sender as PictureBox).InitialImage;
                for (int i = 0; i < topMenu.Length; i++)
                {
                    if (topMenu[i].Tag.ToString() == activeMenuTag)
                    {
                        topMenu[i].Image = topMenu[i].ErrorImage;
                    }
                }
                for (int j = 0; j < leftMenu.Length; j++)
                {
                    if (leftMenu[j].Tag.ToString() == activeMenuTag)
                    {
                        leftMenu[j].Image = leftMenu[j].ErrorImage;
                        leftMenu[j].BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture back.", ex);
            }
        }

        /// <summary>
        /// Mirror of topMenuClick: every top item is reset, and left items other than the clicked
        /// one lose their highlight.
        /// </summary>
        internal static void leftMenuClick(object sender, PictureBox[] topMenu, PictureBox[] leftMenu)
        {
            try
            {
                activeMenuTag = (sender as PictureBox).Tag.ToString();
                for (int i = 0; i < topMenu.Length; i++)
                {
                    topMenu[i].Image = topMenu[i].InitialImage;
                }
                for (int j = 0; j < leftMenu.Length; j++)
                {
                    if (leftMenu[j].Tag.ToString() != activeMenuTag)
                    {
                        leftMenu[j].Image = leftMenu[j].InitialImage;
                    }
                }
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture back.", ex);
            }
        }

        /// <summary>
        /// Highlights a stand-alone picture button using the same image convention as the menus.
        /// </summary>
        public static void buttonOver(object sender)
        {
            try
            {
                    (sender as PictureBox).Image = (sender as PictureBox).ErrorImage;
                    (sender as PictureBox).BringToFront();
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture to active.", ex);
            }
        }

        /// <summary>
        /// Returns the button to its InitialImage regardless of any selection state.
        /// </summary>
        public static void buttonOut(object sender)
        {
            try
            {
                    (sender as PictureBox).Image = (sender as PictureBox).InitialImage;
            }
            catch (Exception ex)
            {
                writeException("Error while changing menu picture back.", ex);
            }
        }

        /// <summary>
        /// Public entry point that delegates directly to checkConnection2.
        /// </summary>
        public static bool checkConnection(RichTextBox statusz, bool rendeles) 
        {
            return checkConnection2(statusz, rendeles);
        }

        /// <summary>
        /// Returns true only when the test file downloads with at least 3 bytes. If rendeles is
        /// false, a failure appends a longer explanation to statusz; otherwise only a short failure
        /// line. An exception takes the same failure path after being logged.
        /// </summary>
        public static bool checkConnection2(RichTextBox statusz, bool rendeles)
        {
            WebClient client = new WebClient();
            try
            {
                byte[] connectionTestFile;

                // Create a new WebProxy.
                WebProxy myProxy = new WebProxy("http://labservice.example/", true);
                // Create a new NetworkCredential
                CredentialCache myCache = new CredentialCache();
                // A later assignment to client.Credentials replaces this cache, so the plain
                // NetworkCredential is the one in effect for the download.
                myCache.Add(myProxy.Address, "Digest",
                new NetworkCredential("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER"));
                client.Credentials = myCache;
                client.Proxy = myProxy;
                System.Net.ICredentials credentials = new System.Net.NetworkCredential
                  ("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
                client.Credentials = credentials;

                // Refresh repaints the box immediately, because the blocking download below runs
                // on the calling thread and would otherwise delay the update.
                statusz.Text += "Kapcsolódási tesztfile letöltése a http://labservice.example/...\r\n";
                statusz.Refresh();
                // DownloadData blocks until the whole file arrives or an exception is thrown.
                connectionTestFile = client.DownloadData("http://labservice.example/^upload/netlabor/netlabor_version.upd");
                // A body shorter than 3 bytes, for example an empty response, counts as failure
                // even though the request succeeded.
                if (connectionTestFile.Length < 3)
                {
                    writeLog("Kapcsolódási tesztfile letöltése sikertelen a http://labservice.example/ oldalról.");
                    statusz.Text += ".\r\n";
                    statusz.Text += ".\r\n";
                    statusz.Text += ".\r\n";
                    statusz.Refresh();
                    if (!rendeles)
                    {
                        statusz.Text += "Sikertelen! A http://labservice.example/ szerver nem elérhető!\r\n";
                        statusz.Text += "Kérjük próbálja újra!\r\n";
                        statusz.Refresh();
                        statusz.Text += "Ha már töltött le parteradatbázist állíthat össze rendelést, \r\n";
                        statusz.Refresh();
                        statusz.Text += "de aktuális árakat csak a digitális laboradatbázis frissítése után tud számolni a program! \r\n";
                    }
                    else
                    {
                        statusz.Text += "Sikertelen!\r\n";
                    }
                    statusz.Refresh();
                    return false;
                }
                else 
                {
                    try
                    {
                        // A decoding failure leaves onlineVersion at its previous value without
                        // failing the connection test.
                        onlineVersion = System.Text.Encoding.ASCII.GetString(connectionTestFile);
                    }
                    catch{}
                    writeLog("Kapcsolódási tesztfile letöltése sikeres.");
                    statusz.Text += "Sikeres. http://labservice.example/-ról teszt adatátvitel sikeres!\r\n";
                    statusz.Refresh();
                    // Lets other code know the service host was reachable.
                    networkConnected = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The failure text passed here is the same as in the short-body branch, so the log
                // shows the same message for both kinds of failure.
                writeException("Kapcsolódási tesztfile letöltése sikertelen a http://labservice.example/ oldalról.", ex);
                statusz.Text += ".\r\n";
                statusz.Text += ".\r\n";
                statusz.Text += ".\r\n";
                statusz.Refresh();
                if (!rendeles)
                {
                    statusz.Text += "Sikertelen! A http://labservice.example/ szerver nem elérhető!\r\n";
                    statusz.Text += "Kérjük próbálja újra!\r\n";
                    statusz.Refresh();
                    statusz.Text += "Ha már töltött le parteradatbázist állíthat össze rendelést, \r\n";
                    statusz.Refresh();
                    statusz.Text += "de aktuális árakat csak a digitális laboradatbázis frissítése után tud számolni a program! \r\n";
                }
                else
                {
                    statusz.Text += "Sikertelen!\r\n";
                }
                statusz.Refresh();
                return false;
            }
            finally
            {
                // Runs on every path, including both early returns, so the WebClient is always
                // released.
                client.Dispose();
            }
        }
    }
}
