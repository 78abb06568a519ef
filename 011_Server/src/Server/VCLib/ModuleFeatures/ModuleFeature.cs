namespace ModuleFeatures {
	using System;
	/// <summary>
	/// Module features
	/// </summary>
	[Flags]
	public enum ModuleFeature {
		/// <summary>
		/// Disabled
		/// </summary>
		None = 0,
		/// <summary>
		/// Chat processing
		/// </summary>
		Chat = 1,
		/// <summary>
		/// Entity data export
		/// </summary>
		EntityExport = 2,
		/// <summary>
		/// All supported features
		/// </summary>
		All = 3
	}
}
