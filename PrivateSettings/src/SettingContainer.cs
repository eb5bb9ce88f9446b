/*
 * Loads and saves a set of string settings as one XML file, either at a path on disk or in
 * isolated storage, and can encrypt each value with a shared Rijndael key. Write fires
 * SettingWrite, serialises every Setting into an in-memory document, and only then copies that
 * document to the target file. Read parses the file, copies each stored value into the Setting
 * whose StorageKey matches, and then fires SettingRead. The encryption flag must be the same for a
 * Write and for the Read that loads its file, because Read decrypts every stored value whenever
 * the flag is set.
 */
namespace PrivateSettings
{
	using System;
	using System.Xml;
	using System.Xml.XPath;
	using System.Text;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.IO;
	using System.IO.IsolatedStorage;
	using System.Security.Cryptography;
	using System.Drawing;
	using System.Drawing.Design;

	// -------------------------------------------------------------------
	//
	//	SettingContainer
	//
	// -------------------------------------------------------------------
	[ToolboxBitmap(typeof(SettingContainer), "Images.SettingContainer.bmp")]
	public class SettingContainer : System.ComponentModel.Component
	{
		#region Member variable declarations
		/// <summary>
		/// Created by the constructor and never replaced; Dispose empties it.
		/// </summary>
		SettingCollection m_coll;
		/// <summary>
		/// Used as given for plain files; in isolated storage only its file-name part counts.
		/// </summary>
		string m_fileName;
		bool m_isolatedStorageFlag;		// stores the settings file in isolated storage
		bool m_encryptedStorageFlag;	// encrypt before writing and decrypt protected settings after reading
		#endregion


		#region Properties
		/// <summary> The collection of settings the container contains.
		/// </summary>
		[Description("The collection of settings.")]
		[Editor(typeof(Design.SettingCollectionEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SettingCollection Settings
		{
			// There is no setter, so the designer adds items to this one instance instead of
			// assigning a new one. This is why the property is marked for content serialization.
			get
			{
				return m_coll;
			}
		}


		/// <summary> The name of the file to store the settings into.
		/// The file name may be relative or absolute.
		/// </summary>
		[Description("The file to store settings into.")]
		public string FileName
		{
			get
			{
				return m_fileName;
			}
			set
			{
				m_fileName = value;
			}
		}


		/// <summary> Determines whether settings should be stored in isolated storage or not.
		/// Use IsolatedStorage mode if the process doesn't have direct access
		/// to the file-system.
		/// </summary>
		[Description("Determines whether settings are stored into isolated storage.")]
		public bool IsolatedStorage
		{
			get
			{
				return m_isolatedStorageFlag;
			}
			set
			{
				m_isolatedStorageFlag = value;
			}
		}


		/// <summary> Determines whether settings should be encrypted or not.
		/// Only values of settings that contain private data should be encrypted.
		/// </summary>
		[Description("Determines whether settings are encrypted before they are stored.")]
		public bool EncryptedStorage
		{
			get
			{
				return m_encryptedStorageFlag;
			}
			set
			{
				m_encryptedStorageFlag = value;
			}
		}


		/// <summary> Remarks about the data stored in these settings.
		/// </summary>
		string m_summary;			// remarks 
		[Description("To store remarks about the stored data.")]
		public string summary
		{
			get
			{
				return m_summary;
			}
			set
			{
				m_summary = value;
			}
		}
		#endregion


		#region Events
		public delegate void SettingReadEventHandler(object sender, EventArgs e);
		[Description("Fired whenever the settings are read from storage.")]
		public event SettingReadEventHandler SettingRead;

		public delegate void SettingWriteEventHandler(object sender, EventArgs e);
		[Description("Fired before the settings are written to storage.")]
		public event SettingWriteEventHandler SettingWrite;
		#endregion


		#region Constructors
		public SettingContainer(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			m_coll = new SettingCollection();
			// Both constructors set the same defaults: settings.xml, plain files and encryption
			// on.
			m_fileName = "settings.xml";

			// Use local files by default
			// manually apply specific settings before use!
			m_isolatedStorageFlag = false;

			// use encryption by default
			m_encryptedStorageFlag = true;
		}


		public SettingContainer()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();

			m_coll = new SettingCollection();
			m_fileName = "settings.xml";

			// Use local files by default
			// manually apply specific settings before use!
			m_isolatedStorageFlag = false;

			// use encryption by default
			m_encryptedStorageFlag = true;
		}
		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the list is emptied; the Setting components themselves are not disposed
				// here.
				m_coll.Clear();
			}

			base.Dispose( disposing );
		}


		#region Component Designer generated code
		private System.ComponentModel.Container components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion


		/// <summary> Write the settings kept in this container to the storage
		/// defined in the FileName and IsolatedStorage properties.
		/// </summary>
		public void Write()
		{
			Stream s = null;
			XmlTextWriter writer = null;
			try
			{
				// The event fires before anything is serialised, so a handler can still change
				// CurrentValue values and have them written. An exception from a handler ends
				// Write before any file is opened.
				_FireSettingWrite();

				// build the document in memory, so a failure leaves the stored file untouched
				MemoryStream buffer = new MemoryStream();
				writer = new XmlTextWriter(buffer, System.Text.Encoding.UTF8);
				writer.Formatting = Formatting.Indented;


				// write root element
				writer.WriteStartDocument();
				// The layout is a settings root holding one setting element per item, each with
				// storageKey and currentValue attributes run through XmlConvert.EncodeName. For
				// example, the key "my key" is stored as "my_x0020_key", and Read's DecodeName
				// restores it.
				writer.WriteStartElement("settings");


				// write settings
				String settingValue;
				foreach(Setting setting in m_coll)
				{
					// A missing key throws while the document is still in memory, so the existing
					// file stays as it was.
					if (setting.StorageKey.Length == 0)
						throw new FormatException("missing storageKey attribute!");

					// setting root element
					writer.WriteStartElement("setting");

					// save storageKey attribute
					writer.WriteAttributeString("storageKey",
												XmlConvert.EncodeName(setting.StorageKey));


					// save default value
					if (setting.CurrentValue.Length == 0)
						settingValue = setting.DefaultValue;
					else
						settingValue = setting.CurrentValue;


					// encrypt the value
					if (m_encryptedStorageFlag == true)
					{
						// An empty CurrentValue has already been replaced by DefaultValue, and an
						// empty result stays empty because _Encrypt returns "" for it. The
						// _Decrypt call that follows throws if the ciphertext cannot be turned
						// back into text, which stops Write before the file is opened.
						settingValue = _Encrypt(settingValue);

						// make sure the encrypted value can be read back
						_Decrypt(settingValue);
					}


					// save currentValue attribute
					// save encrypted value or clear value
					writer.WriteAttributeString("currentValue",
												XmlConvert.EncodeName(settingValue));

					// write setting end element
					writer.WriteEndElement();
				}
				// setting root element end tag
				writer.WriteEndElement();


				// write end document
				writer.WriteEndDocument();
				// Flushing pushes the writer's pending output into buffer; without it the end of
				// the document could be missing when buffer is copied.
				writer.Flush();

				// In isolated storage "data/settings.xml" becomes just "settings.xml". Both
				// branches truncate an existing file, which happens only after the whole document
				// was built without error.
				if (m_isolatedStorageFlag == true)
				{
					s = new IsolatedStorageFileStream(Path.GetFileName(m_fileName),
													  FileMode.Create,
													  FileAccess.Write);
				}
				else
				{
					s = File.Create(m_fileName);
				}

				// write xml file to persistent storage
				buffer.WriteTo(s);
			}
			finally
			{
				// Closing the writer also closes buffer; by this point its contents have already
				// been copied to s.
				if (writer != null)
				{
					// release the xml writer
					writer.Flush();
					writer.Close();
				}

				if (s != null)
				{
					// Errors from flushing or closing the target stream are swallowed, so Write
					// does not report them.
					try
					{
						// flush stream to storage
						if (s.CanWrite == true)
							s.Flush();

						// close the file stream
						s.Close();
					}
						// ignore every exception
					catch (Exception)
					{
					}
				}
			}
		}


		/// <summary> Read the settings from the storage.
		/// Once the operation is complete the SettingRead event is fired
		/// receiving the control afterwards.
		/// </summary>
		public void Read()
		{
			Stream s = null;
			try
			{
				// The file is resolved the same way as in Write, so a Read finds what Write stored
				// under the same settings.
				if (m_isolatedStorageFlag == true)
				{
					s = new IsolatedStorageFileStream(Path.GetFileName(m_fileName),
													  FileMode.Open, 
													  FileAccess.Read);
				}
				else
				{
					s = File.OpenRead(m_fileName);
				}


				// generate document and tree navigator
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				// DTDs are skipped, and with no resolver no external resources are fetched while
				// parsing.
				readerSettings.DtdProcessing = DtdProcessing.Ignore;
				readerSettings.XmlResolver = null;
				XPathDocument doc = new XPathDocument(XmlReader.Create(s, readerSettings));
				XPathNavigator nav = doc.CreateNavigator();


				// iterate and read settings
				XPathNodeIterator i = nav.Select("settings/setting");
				while(i.MoveNext())
				{
					// get storageKey attribute
					String storageKey = XmlConvert.DecodeName(i.Current.GetAttribute("storageKey", ""));
					// GetAttribute returns an empty string for a missing attribute, so a missing
					// currentValue reads as empty and, with encryption on, decrypts to empty. Text
					// that is not Base64 makes _Decrypt throw before the key is even checked.
					String storageValue = XmlConvert.DecodeName(i.Current.GetAttribute("currentValue", ""));

					// decrypt the value if needed
					if (m_encryptedStorageFlag == true)
						storageValue = _Decrypt(storageValue);

					// check for valid storageKey
					if (storageKey.Length == 0)
						throw new FormatException("missing storageKey attribute!");


					// set current value for setting with given storageKey manually
					foreach(Setting setting in m_coll)
					{
						// Only the first Setting with a matching key is updated, and stored keys
						// without a matching Setting are ignored. If the file repeats a key, the
						// later entry wins, and settings absent from the file keep their previous
						// CurrentValue.
						if (setting.StorageKey == storageKey)
						{
							setting.CurrentValue = storageValue;
							break;
						}
					}
				}

				// setting were read successfully
				// kick off event
				_FireSettingRead();
			}
				// on file not found throw away exception and set all current values
				// to default values of the settings
			catch (FileNotFoundException )
			{
				// A missing file still ends in SettingRead, so handlers also run on a first start.
				// Other exceptions, such as a parse error or a value that fails to decrypt,
				// propagate without the event, and settings matched before the failure keep their
				// new values.
				foreach(Setting setting in m_coll)
				{
					// set current value to default value
					setting.CurrentValue = setting.DefaultValue;
				}

				_FireSettingRead();
			}
			finally
			{
				// The stream here is opened for reading, so CanWrite is false and only Close runs.
				if (s != null)
				{
					try
					{
						// flush stream to storage
						if (s.CanWrite == true)
							s.Flush();

						// close the file stream
						s.Close();
					}
					// ignore every exception
					catch (Exception)
					{
					}
				}
			}
		}


		#region Private Methods
		/// <summary> Fire the SettingReadEvent.
		/// The event is not fired when the control is about to 
		/// be designed (i.e. when Site.DesignMode == true).
		/// </summary>
		private void _FireSettingRead()
		{
			// not in DesignMode
			if (DesignMode == true)
				return;


			// DesignMode is true only while the component is sited in a designer, so a container
			// created in code always raises the event. Handlers run synchronously, and an
			// exception from one propagates out of Read.
			if (SettingRead != null)
				SettingRead(this, EventArgs.Empty);
		}


		/// <summary> Fire the SettingWriteEvent.
		/// The event is not fired when the control is about to 
		/// be designed (i.e. when Site.DesignMode == true).
		/// </summary>
		private void _FireSettingWrite()
		{
			// not in DesignMode
			if (DesignMode == true)
				return;


			// Handlers run synchronously on the thread that called Write.
			if (SettingWrite != null)
				SettingWrite(this, EventArgs.Empty);
		}
		#endregion


		#region Initialize Cryptographic Parameters
		/// <summary>
		/// Runs once before the type is first used, so every container and every _Encrypt or
		/// _Decrypt call shares one algorithm object, key and IV. A file written by one instance
		/// can therefore be read by any other. Rijndael's default block is 16 bytes, which the IV
		/// must match, and a 16-byte key selects 128-bit keys.
		/// </summary>
		static SettingContainer()
		{
			///
			// Preset initialization vector und cryptographic key
			// NOTE: length of IV must be 16
			// NOTE: length of Key must be 16
			///
			c_Key = new byte[16];	// placeholder: supply the 16-byte key
			c_IV = new byte[16];	// placeholder: supply the 16-byte IV


			// Create a new Rijndael class to perform stream encryption with.
			c_csp = new RijndaelManaged();

			// set key and iv array for symmetric algorithm
			c_csp.Key = c_Key;
			c_csp.IV = c_IV;
		}


		// initialization vector and cryptographic key
		static byte[] c_Key;
		static byte[] c_IV;
		/// <summary>
		/// Created once; each encrypt or decrypt call takes its own transform from it.
		/// </summary>
		static RijndaelManaged c_csp;
		#endregion


		#region Public Methods
		/// <summary> Encrypt plain string value .
		/// </summary>
		/// <param name="clearValue">Unicode string value to encrypt.</param>
		/// <returns>Base64 encoded string value of encrypted argument.</returns>
		public static string _Encrypt(string clearValue)
		{
			// pass back empty string if values is empty
			if (clearValue == null || clearValue.Length == 0)
				return "";


			/// 
			// Encrypt the data using symmetric algorithm to a 
			// byte array that we will convert to base64.
			///
			ICryptoTransform enc = null;
			MemoryStream ms = null;
			CryptoStream cs = null;
			try
			{
				// Worked size: "abc" is 3 UTF-8 bytes, padded by the default PKCS7 padding to one
				// 16-byte block, giving 16 bytes or 24 Base64 characters. A 16-byte input gets a
				// full extra padding block and becomes 32 bytes.
				byte[] clearArray = System.Text.Encoding.UTF8.GetBytes(clearValue);

				enc = c_csp.CreateEncryptor();
				ms = new MemoryStream();
				cs = new CryptoStream(ms, enc, CryptoStreamMode.Write);


				// write encrypted data to memory stream
				cs.Write(clearArray, 0, clearArray.Length);
				// With nothing written yet for "abc", this call produces the whole padded block;
				// without it ms would hold only the complete blocks written so far.
				cs.FlushFinalBlock();


				// set to beginning of stream
				ms.Position = 0;


				// copy data from memory stream to byte array
				byte[] encryptedArray = new byte[ms.Length];
				// ms.Length equals the ciphertext size, so this reads the whole stream from the
				// start in one call.
				ms.Read(encryptedArray, 0, (int)ms.Length);


				// convert to base64 string
				return Convert.ToBase64String(encryptedArray);
			}
			finally
			{
				// Closing cs also closes ms, so the second Close has nothing left to release.
				if (cs != null)
					cs.Close();

				if (ms != null)
					ms.Close();
			}
		}
		#endregion


		#region Private Methods
		/// <summary> Decrypt encrypted base64 encrypted value.
		/// </summary>
		/// <param name="encryptedValue">Base64 encoded string value to decrypt.</param>
		/// <returns>Unicode string value of decryped argument.</returns>
		private static string _Decrypt(string encryptedValue)
		{
			// pass back empty string if values is empty
			if (encryptedValue == null || encryptedValue.Length == 0)
				return "";


			/// 
			// Decrypt the base64 decoded data using symmetric algorithm to a 
			// byte array that we will convert to a string.
			///
			ICryptoTransform dec = null;
			MemoryStream ms = null;
			CryptoStream cs = null;
			try
			{
				// convert base64 encoded value to byte array
				byte[] encryptedValueArray = Convert.FromBase64String(encryptedValue);


				// create crytpo objects
				dec = c_csp.CreateDecryptor();
				// The input must be Base64 produced by _Encrypt; FromBase64String throws a
				// FormatException for any other text.
				ms = new MemoryStream(encryptedValueArray, 0, encryptedValueArray.Length);
				cs = new CryptoStream(ms, dec, CryptoStreamMode.Read);


				// write decrypted content back into byte array
				byte[] clearValueArray = new byte[encryptedValueArray.Length - 1];
				// The buffer is one byte shorter than the ciphertext, which is enough because the
				// padding always adds at least one byte; bytes not filled stay zero. The loop
				// keeps reading because a single Read may return fewer bytes than asked, and it
				// stops when the stream reports no more data.
				int read = 0, count;
				while ((count = cs.Read(clearValueArray, read, clearValueArray.Length - read)) > 0)
					read += count;


				// convert unicode bytes to string
				string encodedString = System.Text.Encoding.UTF8.GetString(clearValueArray);

				// look for trailing zero in case value is shorter than IV
				int cutOff = encodedString.IndexOf('\x0');
				// Example: "abc" fills 3 bytes of a 15-byte buffer, and the 12 zero bytes decode
				// as NUL characters that are cut here, giving "abc". A value that itself contains
				// a NUL is also cut at that point.
				if (cutOff != -1)
					encodedString = encodedString.Substring(0, cutOff);


				// return the decrypted value
				return encodedString;
			}
			finally
			{
				// Closing cs also closes ms, which wraps the decoded byte array.
				if (cs != null)
					cs.Close();

				if (ms != null)
					ms.Close();
			}
		}
		#endregion
	}
}
