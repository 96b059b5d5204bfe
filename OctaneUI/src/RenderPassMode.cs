namespace OctaneUI
{
	/// <summary>
	/// How the render-pass export settings are shown: inline for one export, or in the dialog
	/// that configures the passes of an animation.
	/// </summary>
	internal enum RenderPassMode
	{
		Single,
		Configure
	}
}
