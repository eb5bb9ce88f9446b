/*
 * Collection editor for the settings list that gives each newly added Setting a default StorageKey
 * built from its site name.
 */
namespace PrivateSettings.Design
{
	using System;
	using System.ComponentModel.Design;

	// -------------------------------------------------------------------
	//
	//	SettingCollectionEditor
	//
	// -------------------------------------------------------------------
	internal class SettingCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public SettingCollectionEditor(Type type) : base(type)
		{
		}


		protected override object CreateInstance(Type itemType)
		{
			if (itemType == typeof(PrivateSettings.Setting))
			{
				// The designer host creates and sites the component, so Site.Name is available
				// here; a setting named setting1 gets the key setting1Key.
				PrivateSettings.Setting theSetting =
						(PrivateSettings.Setting) base.CreateInstance(itemType);

				// set default value for storage key with the settings name + Key
				theSetting.StorageKey = theSetting.Site.Name + "Key";

				return theSetting;
			}

			return base.CreateInstance(itemType);
		}
	}
}
