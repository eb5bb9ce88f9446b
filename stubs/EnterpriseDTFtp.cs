// Stand-in for the commercial FTP component EnterpriseDT.Net.Ftp: the members the program uses, handing the
// work on to FluentFTP's FtpClient.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FluentFTP;
using FluentFTP.Exceptions;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode
    {
        PASV
    }

    /// <summary>
    /// Empty in this stub, whereas the library's event arguments carry transfer details such as the
    /// byte count, so handlers here only learn that another step of bytes went through.
    /// </summary>
    public class BytesTransferredEventArgs : EventArgs
    {
    }

    public delegate void BytesTransferredEventHandler(object sender, BytesTransferredEventArgs e);

    public class FTPConnection : Component
    {
        FtpClient client;
        string home = "/";

        public FTPConnection(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public bool EventsEnabled { get; set; }
        public Control ParentControl { get; set; }
        public long TransferNotifyInterval { get; set; } = 4096;
        public bool UseGuiThreadIfAvailable { get; set; }
        public string ServerAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        // Passive is FluentFTP's default.
        public FTPConnectMode ConnectMode { get; set; }

        public event BytesTransferredEventHandler BytesTransferred;

        internal FtpClient Client
        {
            get
            {
                if (client == null)
                    throw new InvalidOperationException("Not connected");
                return client;
            }
        }

        // "~" is the login directory: servers may take it literally and FluentFTP prefixes relative paths with
        // the working directory, so it is replaced by the directory reported after login.
        internal string ServerPath(string path)
        {
            if (path == null || (path != "~" && !path.StartsWith("~/")))
                return path;
            string p = home.TrimEnd('/') + path.Substring(1);
            return p.Length == 0 ? "/" : p;
        }

        public void Connect()
        {
            Close();
            FtpClient c = new FtpClient(ServerAddress, UserName, Password);
            try
            {
                c.Connect();
                home = c.GetWorkingDirectory();
            }
            catch
            {
                c.Dispose();
                throw;
            }
            client = c;
        }

        // Dispose sends QUIT when connected.
        public void Close()
        {
            if (client != null)
                client.Dispose();
            client = null;
        }

        // Throws FtpCommandException when the folder does not exist.
        public bool ChangeWorkingDirectory(string dir)
        {
            Client.SetWorkingDirectory(ServerPath(dir));
            return true;
        }

        public string GetWorkingDirectory()
        {
            return Client.GetWorkingDirectory();
        }

        public void CreateDirectory(string dir)
        {
            Client.CreateDirectory(ServerPath(dir));
        }

        public string[] GetFiles(string dir)
        {
            return Client.GetListing(ServerPath(dir)).Select(i => i.Name).ToArray();
        }

        public bool DeleteFile(string remoteFile)
        {
            Client.DeleteFile(ServerPath(remoteFile));
            return true;
        }

        public void UploadFile(string localPath, string remoteFile)
        {
            long step = TransferNotifyInterval > 0 ? TransferNotifyInterval : 4096;
            byte[] buf = new byte[(int)Math.Min(step, 65536)];
            long sent = 0;
            using (FileStream src = File.OpenRead(localPath))
            {
                using (Stream dst = Client.OpenWrite(ServerPath(remoteFile), FtpDataType.Binary, -1L))
                {
                    int n;
                    while ((n = src.Read(buf, 0, buf.Length)) > 0)
                    {
                        dst.Write(buf, 0, n);
                        for (long k = (sent + n) / step - sent / step; k > 0; k--)
                            OnBytesTransferred();
                        sent += n;
                    }
                }
                // Closing the stream leaves the server's answer to STOR unread.
                FtpReply reply = Client.GetReply();
                if (!reply.Success)
                    throw new FtpCommandException(reply);
            }
        }

        void OnBytesTransferred()
        {
            BytesTransferredEventHandler handler = BytesTransferred;
            if (!EventsEnabled || handler == null)
                return;
            BytesTransferredEventArgs e = new BytesTransferredEventArgs();
            Control parent = ParentControl;
            if (UseGuiThreadIfAvailable && parent != null && parent.InvokeRequired)
                parent.Invoke(handler, this, e);
            else
                handler(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public class ExFTPConnection : FTPConnection
    {
        public ExFTPConnection(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Both license values are only stored and never read in this stub; the library uses them
        /// to license the component.
        /// </summary>
        public string LicenseKey { get; set; }
        public string LicenseOwner { get; set; }

        public void DeleteDirectoryTree(string dir)
        {
            Client.DeleteDirectory(ServerPath(dir));
        }
    }

    /// <summary>
    /// Adds nothing in this stub and always speaks plain FTP through FluentFTP, whereas the
    /// library's SecureFTPConnection can also connect by FTPS and SFTP.
    /// </summary>
    public class SecureFTPConnection : Pro.ProFTPConnection
    {
        public SecureFTPConnection(IContainer container)
            : base(container)
        {
        }
    }
}

namespace EnterpriseDT.Net.Ftp.Pro
{
    public class ProFTPConnection : ExFTPConnection
    {
        public ProFTPConnection(IContainer container)
            : base(container)
        {
        }
    }
}
