namespace bravator.Helpers {
	using System;

	/// <summary>
	/// Represents the system's default time zone, which is customizable.
	/// </summary>
	public class DataTimeZoneInfo {
		/// <summary>
		/// Created once when the type initializes and shared by every caller. Tzi starts as null
		/// until something assigns it.
		/// </summary>
		private static readonly DataTimeZoneInfo instance = new DataTimeZoneInfo();

		/// <summary>
		/// Prepares the system for lazy loading of the dataTimeZoneInfo
		/// </summary>
		static DataTimeZoneInfo() {
		}

		/// <summary>
		/// Returns the instance of this class itself.
		/// </summary>
		/// <returns>DataTimeZoneInfo instance.</returns>
		internal static DataTimeZoneInfo Instance { get { return instance; } }
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		private DataTimeZoneInfo() {
		}

		#region Standard Properties

		/// <summary>
		/// User customizable TimeZoneInfo property
		/// </summary>
		public TimeZoneInfo Tzi { get; set; }

		#endregion
	}
}
