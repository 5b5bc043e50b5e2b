/*
 * Holds the string constants that the navigation panel, Program and the tests share: instance ids,
 * module names, and action and event keys. They are const because the [Module] attribute on the
 * navigation panel needs a compile-time constant.
 */
namespace PELDEBEX.Client.Main.PreviewPanel.Resources
{
	/// <summary>
	/// Names, keys and messages of the preview panel
	/// </summary>
	public static class FrmPanelResource
	{
		/// <summary>
		/// Each of these instance ids is the InstanceId that the tests expect on the module shown
		/// for a tab, for example NetworkPreview for TabPage.Metwork.
		/// </summary>
		public const string SENIOR_SYSTEM_INSTANCE_ID = "SeniorSystemPreview";
		public const string FUNCTIONS_INDEX_INSTANCE_ID = "FunctionsIndexPreview";
		public const string CODES_REGISTRY_INSTANCE_ID = "CodesRegistryPreview";
		public const string VAR_CHARTS_INSTANCE_ID = "VarChartsPreview";
		public const string KNOWLEDGE_BOX_INSTANCE_ID = "KnowledgeBoxPreview";
		public const string NETWORK_INSTANCE_ID = "NetworkPreview";
		public const string DEV_REF_CARD_INSTANCE_ID = "DevRefCardPreview";
		public const string DEV_INDEX_INSTANCE_ID = "DevIndexPreview";
		public const string BOOKS_INSTANCE_ID = "BooksPreview";
		public const string MYTHS_INSTANCE_ID = "MythsPreview";
		public const string GENEALOGY_INSTANCE_ID = "GenealogyPreview";
		public const string CTRL_PREVIEW_NAME = "CtrlPreview";
		public const string HIGHLIGHTS_INSTANCE_ID = "HighlightsPreview";
		/// <summary>
		/// The named {TabPage} placeholder suits a logging message template; string.Format would
		/// throw on it.
		/// </summary>
		public const string ERROR_SHOWING_TAB_PAGE = "Error showing the tab page {TabPage}";
		public const string ACTION_SHOW_PREVIEW_PANEL = "Main.PreviewPanel.SupportedKeys.ShowTabPage";
		public const string ACTION_LISTEN_TOP_TAB_PAGE = "Main.PreviewPanel.SupportedKeys.ListenTopTabPage";
		public const string NAVIGATION_PANEL = "Main.NewItemPanel.Modules.ctrlNewItemPanel";
		public const string NAV_PNL_TAB_PAGE_SELECTED = "Main.NewItemPanel.EventKeys.TabPageSelected";
		public const string GET_ACTIVE_TAB_PAGE = "Main.NewItemPanel.SupportedKeys.GetCurrentPanel";
		public const string NAV_PNL_PREVIEW_TAB_PAGE_LOADED = "Main.PreviewPanel.EventKeys.PreviewPanelCreated";
	}
}
