namespace PELDEBEX.Client.Framework.Main.NewItemPanel
{
	/// <summary>
	/// The tab pages of the navigation panel
	/// </summary>
	public enum TabPage
	{
		Email,
		Fax,
		Audio,
		Scan,
		PhoneLines,
		Calendar,
		Note,
		Task,
		Opportunity,
		Sales,
		seniorSystem,
		functionsIndex,
		CodesRegistry,
		VarCharts,
		latestHighlights,
		siteExplorerView,
		devGlossary,
		knowledgeBox,
		Metwork,
		devRefCard,
		devIndex,
		books,
		latestMyths,
		latestGenealogy
	}
}
