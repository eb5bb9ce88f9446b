/*
 * Holds one string value as a designer component: a key to store it under, a default value and a
 * current value. Setting DefaultValue also fills CurrentValue while CurrentValue is empty.
 * CurrentValue is hidden from the Properties window, so it is set only in code, for example by the
 * container's Read.
 */
namespace PrivateSettings
{
	using System.ComponentModel;

	// -------------------------------------------------------------------
	//
	//	Setting
	//
	// -------------------------------------------------------------------
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class Setting : System.ComponentModel.Component
	{
		#region Member variable declarations
		/// <summary>
		/// All three fields start as empty strings, not null, because DefaultValue's setter and the
		/// container's Write call Length on them.
		/// </summary>
		string m_storageKey = "";
		string m_defaultValue = "";
		string m_currentValue = "";
		#endregion


		#region Constructors & Destructors
		/// <summary>
		/// Adding itself to the container sites the component, which gives it the Site name the
		/// collection editor uses for its default key.
		/// </summary>
		public Setting(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public Setting()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}
		#endregion


		// ---------------------------------------------------------------
		//
		//	Properties
		//
		// ---------------------------------------------------------------
		#region Properties
		/// <summary> The key used to store the value with.
		/// </summary>
		[Category("Misc")]
		public string StorageKey
		{
			get
			{
				return m_storageKey;
			}
			set
			{
				m_storageKey = value;
			}
		}


		/// <summary> The default value for this setting.
		/// This is the value that will be used when reading the setting
		/// fails or if the current value is empty.
		/// </summary>
		[Category("Misc")]
		public string DefaultValue
		{
			get
			{
				return m_defaultValue;
			}
			set
			{
				m_defaultValue = value;

				// set current value to default value if current value is empty
				if (m_currentValue.Length == 0)
				{
					// Example: with CurrentValue empty, setting DefaultValue to "red" makes both
					// "red"; a later DefaultValue of "green" leaves CurrentValue at "red", because
					// it is no longer empty.
					m_currentValue = m_defaultValue;
				}
			}
		}


		/// <summary> The setting's current value.
		/// The current value cannot be set in the Properties window.
		/// </summary>
		[Browsable(false)]
		public string CurrentValue
		{
			get
			{
				return m_currentValue;
			}
			set
			{
				m_currentValue = value;
			}
		}
		#endregion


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
	}
}
