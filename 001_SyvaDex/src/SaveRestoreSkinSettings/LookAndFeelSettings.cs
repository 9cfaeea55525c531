/*
 * Saves the DevExpress default look-and-feel skin name, style and XP-theme flag to an XML file and
 * applies them back on load. When the file is missing, Load falls back to fixed defaults.
 */
using System;
using DevExpress.LookAndFeel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SaveRestoreSkinSettings {
	[Serializable]
	public class LookAndFeelSettings {
		public string SkinName;
		public DevExpress.LookAndFeel.LookAndFeelStyle Style;
		public bool UseWindowsXPTheme;
		/// <summary>
		/// FileMode.Create overwrites any existing file, so each save replaces the previous
		/// settings.
		/// </summary>
		public static void Save(string fileName) {
			LookAndFeelSettings settings = new LookAndFeelSettings();
			settings.SkinName = UserLookAndFeel.Default.SkinName;
			settings.Style = UserLookAndFeel.Default.Style;

			settings.UseWindowsXPTheme = UserLookAndFeel.Default.UseWindowsXPTheme;

			using (FileStream fs = new FileStream(fileName, FileMode.Create)) {
				XmlSerializer serializer = new XmlSerializer(typeof(LookAndFeelSettings));
				serializer.Serialize(fs, settings);
			}
		}
		public static void Load(string fileName) {
			if (File.Exists(fileName)) {
				using (FileStream fs = new FileStream(fileName, FileMode.Open)) {
					XmlSerializer serializer = new XmlSerializer(typeof(LookAndFeelSettings));
					LookAndFeelSettings settings = null;
					try {
						// A malformed file raises InvalidOperationException and leaves settings
						// null, so the current look and feel stays unchanged.
						settings = serializer.Deserialize(fs) as LookAndFeelSettings;
					} catch (InvalidOperationException) {
					}
					if (settings != null) {
						UserLookAndFeel.Default.UseWindowsXPTheme = settings.UseWindowsXPTheme;
						UserLookAndFeel.Default.Style = settings.Style;
						UserLookAndFeel.Default.SkinName = settings.SkinName;
					}
				}
			} else {
				// With no file, the Skin style with the "Black" skin name is applied and the XP
				// theme is turned off.
				UserLookAndFeel.Default.UseWindowsXPTheme = false;
				UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
				UserLookAndFeel.Default.SkinName = "Black";
			}
		}
	}
}
