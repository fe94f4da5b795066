// Stand-in for the viewer's map projection settings: it loads the settings of its map projection
// into the dialog, prints each one that comes back and keeps its new value for the next time.
using System.Collections.Generic;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private readonly Dictionary<string, string> projection_settings = new Dictionary<string, string>
		{
			{ "Central meridian", "15" },
			{ "Scale factor", "0.9996" },
			{ "False easting", "500000" }
		};
		private ProjectionSettingChanged projection_setting_changed_fun;

		private void ProjectionSettings()
		{
			IMapProjectionSettings settings = new MapProjectionSettings();
			projection_setting_changed_fun = ProjectionSettingChangedFce;
			settings.Init(projection_setting_changed_fun);
			foreach (KeyValuePair<string, string> setting in projection_settings)
				settings.InsertProjectionSetting(setting.Key, setting.Value);
			settings.ShowMapProjectionSettingsDialog(Handle);
		}

		private void ProjectionSettingChangedFce(string setting_name, string setting_value)
		{
			Print("projection setting '" + setting_name + "' = '" + setting_value + "'");
			projection_settings[setting_name] = setting_value;
		}
	}
}
