// Stand-in for the client's navigation panel: a list of the tab pages. Choosing one raises the
// tab page selection that the preview panels listen to.
using System;
using System.Windows.Forms;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Main.NewItemPanel.EventArgs;
using static PELDEBEX.Client.Main.PreviewPanel.Resources.FrmPanelResource;
using TabPage = PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage;

namespace PELDEBEX.Client.Main.NewItemPanel
{
	[Module(NAVIGATION_PANEL)]
	public sealed class ctrlNewItemPanel : BaseUserControl
	{
		private readonly ListBox _tabPages = new ListBox { Dock = DockStyle.Fill };

		public ctrlNewItemPanel()
		{
			foreach (TabPage type in Enum.GetValues(typeof(TabPage)))
				_tabPages.Items.Add(type);
			_tabPages.SelectedIndexChanged += (sender, e) => RaiseSupportedEvent(NAV_PNL_TAB_PAGE_SELECTED, this, ActiveTabPage());
			Controls.Add(_tabPages);
			_tabPages.SelectedIndex = 0;
		}

		public override void RegisterHandlers()
		{
			base.RegisterHandlers();
			AddSupportedAction(GET_ACTIVE_TAB_PAGE, (key, sender, e) => ActiveTabPage());
		}

		private TabPageSelectedArgs ActiveTabPage()
		{
			return new TabPageSelectedArgs((TabPage)_tabPages.SelectedItem);
		}
	}
}
