namespace PELDEBEX.Client.Main.PreviewPanel.Resources
{
	/// <summary>
	/// Names, keys and messages of the preview panel
	/// </summary>
	public static class FrmPanelResource
	{
		public const string CTRLPREVIEW_11 = "SeniorSystemPreview";
		public const string CTRLPREVIEW_12 = "FunctionsIndexPreview";
		public const string CTRLPREVIEW_13 = "CodesRegistryPreview";
		public const string CTRLPREVIEW_14 = "VarChartsPreview";
		public const string CTRLPREVIEW_15 = "KnowledgeBoxPreview";
		public const string CTRLPREVIEW_16 = "NetworkPreview";
		public const string CTRLPREVIEW_17 = "DevRefCardPreview";
		public const string CTRLPREVIEW_18 = "DevIndexPreview";
		public const string CTRLPREVIEW_19 = "BooksPreview";
		public const string CTRLPREVIEW_20 = "MythsPreview";
		public const string CTRLPREVIEW_21 = "GenealogyPreview";
		public const string CTRLPREVIEW_22 = "CtrlPreview";
		public const string CTRLPREVIEW_23 = "HighlightsPreview";
		public const string PRVWPNL113 = "Error showing the tab page {TabPage}";
		public const string ACTION_SHOW_PREVIEW_PANEL = "Main.PreviewPanel.SupportedKeys.ShowTabPage";
		public const string PRVW_PNL_LSNTOP_TAB_PAGE = "Main.PreviewPanel.SupportedKeys.ListenTopTabPage";
		public const string NAVIGATION_PANEL = "Main.NewItemPanel.Modules.ctrlNewItemPanel";
		public const string NAV_PNL_TAB_PAGE_SELECTED = "Main.NewItemPanel.EventKeys.TabPageSelected";
		public const string GET_ACTIVE_TAB_PAGE = "Main.NewItemPanel.SupportedKeys.GetCurrentPanel";
		public const string NAV_PNL_PREVIEW_TAB_PAGE_LOADED = "Main.PreviewPanel.EventKeys.PreviewPanelCreated";
	}
}
