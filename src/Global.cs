using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.Client.Global
{
	/// <summary>
	/// The client's licence check: a feature is enabled when the licence server grants it
	/// </summary>
	public static class Global
	{
		public static bool IsEnabled(ClientFeatureType feature)
		{
			return LicenseServer.IsLicensed(feature);
		}
	}
}
