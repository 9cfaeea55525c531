/*
 * Saves the application-wide DevExpress default look-and-feel to a file with BinaryFormatter. At
 * startup it reads that file back through a restricted binder and then sets a fixed "Black" skin.
 * Save and Load both act only on UserLookAndFeel.Default.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace SaveRestoreSkinSettings
{
	/// <summary>
	/// Marked serializable because BinaryFormatter writes and reads these three public fields as
	/// the stored settings.
	/// </summary>
	[Serializable()]
	public class LookAndFeelSettings
	{
		
		public string SkinName;
		public LookAndFeelStyle Style;
		public bool UseWindowsXPTheme;
		
		public static void Save(string fileName)
		{	
			// FileMode.Create truncates an existing file, so each save fully replaces the previous
			// one.
			using (FileStream stream = new FileStream(fileName, FileMode.Create))
			{
				LookAndFeelSettings lafSettings = new LookAndFeelSettings();
				lafSettings.SkinName = UserLookAndFeel.Default.SkinName;
				lafSettings.Style = UserLookAndFeel.Default.Style;
				lafSettings.UseWindowsXPTheme = UserLookAndFeel.Default.UseWindowsXPTheme;

				BinaryFormatter bf = new BinaryFormatter();
				// Simple assembly style records the assembly name without its version, so a file
				// written by one build can still be read by another.
				bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				bf.Serialize(stream, lafSettings);
			}
		}
		
		public static void Load(string fileName)
		{
			bool aplicarConfiguracion = false;

            // A missing file gets the fixed skin. An existing file gets it only when it
            // deserializes to a LookAndFeelSettings, and the values read from that file are not
            // applied.
            if (File.Exists(fileName))
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    // The binder limits which types the stream may name. Any other type throws
                    // SerializationException, which leaves Load without changing the skin.
                    bf.Binder = new LookAndFeelSettingsBinder();
                    LookAndFeelSettings lafSettings = bf.Deserialize(stream) as LookAndFeelSettings;
                    if (lafSettings != null)
                    {
                        aplicarConfiguracion = true;
                    }
                }
            }
            else
            {
                aplicarConfiguracion = true;
            }

            if (aplicarConfiguracion)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Black";
            }
		}

		private sealed class LookAndFeelSettingsBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(LookAndFeelSettings).FullName)
					return typeof(LookAndFeelSettings);
				if (typeName == typeof(LookAndFeelStyle).FullName)
					return typeof(LookAndFeelStyle);
				throw new SerializationException("Tipo no permitido: " + typeName);
			}
		}
	}
}
