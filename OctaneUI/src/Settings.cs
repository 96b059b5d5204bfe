/*
 * The plug-in's user settings, kept by the .NET settings provider between sessions.
 */
using System.Configuration;

namespace OctaneUI.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings _default = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return _default; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int RenderPriority
		{
			get { return (int)this["RenderPriority"]; }
			set { this["RenderPriority"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool AutoStartRender
		{
			get { return (bool)this["AutoStartRender"]; }
			set { this["AutoStartRender"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool HighResTrees
		{
			get { return (bool)this["HighResTrees"]; }
			set { this["HighResTrees"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0.04")]
		public float ThinHair
		{
			get { return (float)this["ThinHair"]; }
			set { this["ThinHair"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0.4")]
		public float MediumHair
		{
			get { return (float)this["MediumHair"]; }
			set { this["MediumHair"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("4")]
		public float LargeHair
		{
			get { return (float)this["LargeHair"]; }
			set { this["LargeHair"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("40")]
		public float VeryLargeHair
		{
			get { return (float)this["VeryLargeHair"]; }
			set { this["VeryLargeHair"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string BaseVideoDirectory
		{
			get { return (string)this["BaseVideoDirectory"]; }
			set { this["BaseVideoDirectory"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool AllowStatisticsCollection
		{
			get { return (bool)this["AllowStatisticsCollection"]; }
			set { this["AllowStatisticsCollection"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string LastRenderPassDirectory
		{
			get { return (string)this["LastRenderPassDirectory"]; }
			set { this["LastRenderPassDirectory"] = value; }
		}
	}
}
