/*
 * Exposes one application-settings instance, created when the class loads, through GetInstance;
 * the class declares no settings of its own.
 */
namespace EFISGPS.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// SettingsBase.Synchronized wraps the instance so that reads and writes of its settings
		/// are locked across threads.
		/// </summary>
		private static Settings defaultInstance = (Settings)global::System.Configuration.SettingsBase.Synchronized(new Settings());

		public static Settings GetInstance()
		{
			return defaultInstance;
		}
	}
}
