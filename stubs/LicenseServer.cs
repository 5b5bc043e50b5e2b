// Stand-in for the server cluster's licence server, which can't be had here: it refuses every feature.

namespace PELDEBEX.ServerCluster.License
{
	/// <summary>
	/// The client features that the licence grants
	/// </summary>
	public enum ClientFeatureType
	{
		Seniorians_Factory,
		Index_Function_View,
		Code_Registry,
		VariableCoding_Charts,
		Highlights,
		Glossary,
		KnowledgeBox,
		Books,
		Myths,
		Genealogy,
		GlobalEmailLoggingFilter,
		GlobalFaxLoggingFilter,
		Recording,
		Paging,
		PhoneLines,
		Calendar,
		NoteLogging
	}

	public static class LicenseServer
	{
		public static bool IsLicensed(ClientFeatureType feature)
		{
			return false;
		}
	}
}
