/*
 * Drives the program's own main window through its navigation list and checks which module each
 * preview panel shows. All tests share that window and the static Actions and Events registries,
 * so each test first chooses the tab it starts from. A probe module checks the framework alone:
 * actions reached by module name, and events fanned out to each subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Main.PreviewPanel.EventArgs;
using PELDEBEX.Client.Main.PreviewPanel;
using PELDEBEX.Client.StandIns;
using Xunit;
using static PELDEBEX.Client.Main.PreviewPanel.Resources.FrmPanelResource;
using TabPage = PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage;

public class PreviewPanelTests
{
	/// <summary>
	/// The two names differ only in the case of the first letter; string equality and the registry
	/// dictionaries compare ordinally, so these are two modules.
	/// </summary>
	private const string Upper = "Main.PreviewPanel.Modules.CtrlPreview";
	private const string Lower = "Main.PreviewPanel.Modules.ctrlPreview";

	// The program's own window, built once: the module registries belong to the process.
	private static readonly Form Window = Program.CreateMainWindow();
	private static readonly List<(string, TabPage)> Loaded = new List<(string, TabPage)>();

	/// <summary>
	/// Field initializers run before this body, so the window's first selection happens before
	/// these handlers exist and is not recorded in Loaded.
	/// </summary>
	static PreviewPanelTests()
	{
		foreach (string panel in new[] { Upper, Lower })
			Events.AddSupportedEvent(panel, NAV_PNL_PREVIEW_TAB_PAGE_LOADED, (key, sender, e) => { Loaded.Add((panel, ((ShowTabPageEventArgs)e).Type)); return null; });
		Window.Show();
	}

	private static Control Find(Control root, Type type)
	{
		// Searches depth-first: the root itself if it matches, otherwise the first match among its
		// children in order, or null.
		return type.IsInstanceOfType(root) ? root : root.Controls.Cast<Control>().Select(c => Find(c, type)).FirstOrDefault(c => c != null);
	}

	private static Control Shown(Type panel)
	{
		// Single throws unless the panel holds exactly one control, so a new module must replace
		// the old one.
		return Find(Window, panel).Controls.Cast<Control>().Single();
	}

	private static void Choose(TabPage tab)
	{
		((ListBox)Find(Window, typeof(ListBox))).SelectedItem = tab;
		Application.DoEvents();
	}

	private static void AssertShowsOnce(Type panel, params (TabPage Tab, Type Module, string InstanceId)[] tabs)
	{
		foreach (var tab in tabs)
		{
			Choose(tab.Tab);
			Control shown = Shown(panel);
			Assert.IsType(tab.Module, shown);
			Assert.Equal(DockStyle.Fill, shown.Dock);
			Assert.Equal(tab.InstanceId, ((IModule)shown).InstanceId);
			// Going to the first tab and back must give the same control: the panel reuses the
			// module it made for a tab.
			Choose(tabs[0].Tab);
			Choose(tab.Tab);
			Assert.Same(shown, Shown(panel));
		}
	}

	[Fact]
	public void UpperPanelShowsTheChosenTabsModule()
	{
		AssertShowsOnce(typeof(CtrlPreview), (TabPage.Metwork, typeof(NetworkViewer), NETWORK_INSTANCE_ID),
			(TabPage.devRefCard, typeof(DevRefCardViewer), DEV_REF_CARD_INSTANCE_ID), (TabPage.devIndex, typeof(DevIndexViewer), DEV_INDEX_INSTANCE_ID),
			(TabPage.siteExplorerView, typeof(SiteExplorerViewer), null));
	}

	[Fact]
	public void LowerPanelShowsTheChosenTabsViewerAndLeavesTheUpperOne()
	{
		// The upper panel is set first, so the last check shows that the lower panel's tabs leave
		// its module in place.
		Choose(TabPage.Metwork);
		Control upper = Shown(typeof(CtrlPreview));
		AssertShowsOnce(typeof(ctrlPreview), (TabPage.Scan, typeof(ScanPreview), null), (TabPage.Task, typeof(TaskPreview), null),
			(TabPage.Opportunity, typeof(OpportunityPreview), null), (TabPage.Sales, typeof(SalePreview), null));
		Assert.Same(upper, Shown(typeof(CtrlPreview)));
	}

	[Theory]
	[InlineData(typeof(CtrlPreview), TabPage.Metwork, TabPage.books)]
	[InlineData(typeof(ctrlPreview), TabPage.Scan, TabPage.Email)]
	public void RefusedLicenceLeavesTheShownModule(Type panel, TabPage shown, TabPage licensed)
	{
		// The stub licence server refuses every feature, so choosing the licensed tab must keep
		// the module already shown.
		Choose(shown);
		Control before = Shown(panel);
		Choose(licensed);
		Assert.Same(before, Shown(panel));
	}

	[Theory]
	[InlineData(Upper, typeof(CtrlPreview), TabPage.Metwork, TabPage.devIndex, ACTION_LISTEN_TOP_TAB_PAGE)]
	[InlineData(Lower, typeof(ctrlPreview), TabPage.Task, TabPage.Opportunity, "Main.PreviewPanel.SupportedKeys.Unload")]
	public void ShowTabPageActionShowsTheTabUnlessItIsActive(string module, Type panel, TabPage active, TabPage requested, string nullKey)
	{
		Choose(active);
		// The show action returns null; asking again for the active tab afterwards must not swap
		// the module.
		Assert.Null(Actions.PerformAction(module, ACTION_SHOW_PREVIEW_PANEL, this, new ShowTabPageEventArgs(requested)));
		Control shown = Shown(panel);
		Actions.PerformAction(module, ACTION_SHOW_PREVIEW_PANEL, this, new ShowTabPageEventArgs(active));
		Assert.Same(shown, Shown(panel));
		// Choosing that tab in the list must not reload it; the last key is an action expected to
		// return null.
		Choose(requested);
		Assert.Same(shown, Shown(panel));
		Assert.Null(Actions.PerformAction(module, nullKey, this, null));
	}

	[Theory]
	[InlineData(Upper, TabPage.devRefCard)]
	[InlineData(Lower, TabPage.Sales)]
	public void ShownModuleRaisesLoadedWithItsTab(string module, TabPage tab)
	{
		Choose(tab);
		Assert.Contains((module, tab), Loaded);
	}

	[Module("Tests.Probe")]
	private sealed class Probe : BaseUserControl
	{
		public override void RegisterHandlers()
		{
			base.RegisterHandlers();
			AddSupportedAction("Tests.Echo", (key, sender, e) => e);
		}

		public void Raise(EventArgs e)
		{
			RaiseSupportedEvent("Tests.Ping", this, e);
		}
	}

	[Fact]
	public void FrameworkReachesModulesByName()
	{
		// Passing true for registerHandlers puts the probe into Actions under Tests.Probe.
		Probe probe = (Probe)new ModuleInfo("Tests.Probe", typeof(Probe)).CreateModule(null, true);
		EventArgs args = new EventArgs();
		Assert.Same(args, Actions.PerformAction("Tests.Probe", "Tests.Echo", this, args));
		List<string> heard = new List<string>();
		// Handlers for one module and key are combined into a multicast delegate, so both run, in
		// the order they were added.
		Events.AddSupportedEvent("Tests.Probe", "Tests.Ping", (key, sender, e) => { heard.Add("first"); return e; });
		Events.AddSupportedEvent("Tests.Probe", "Tests.Ping", (key, sender, e) => { heard.Add("second"); return e; });
		probe.Raise(args);
		Assert.Equal(new[] { "first", "second" }, heard);
	}
}
