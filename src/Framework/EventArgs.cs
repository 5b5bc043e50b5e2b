using TabPage = PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage;

namespace PELDEBEX.Client.Framework.Main.NewItemPanel.EventArgs
{
	/// <summary>
	/// The tab page selected in the navigation panel
	/// </summary>
	public class TabPageSelectedArgs : System.EventArgs
	{
		public TabPageSelectedArgs(TabPage type)
		{
			Type = type;
		}

		public TabPage Type { get; }
	}
}

namespace PELDEBEX.Client.Framework.Main.PreviewPanel.EventArgs
{
	/// <summary>
	/// The tab page that a preview panel shows
	/// </summary>
	public class ShowTabPageEventArgs : System.EventArgs
	{
		public ShowTabPageEventArgs(TabPage type)
		{
			Type = type;
		}

		public TabPage Type { get; }
	}
}

namespace PELDEBEX.Client.Framework.Fax.Viewer.EventArgs
{
	/// <summary>
	/// The visibility flags of the fax viewer
	/// </summary>
	public class SetVisibleArgs : System.EventArgs
	{
		public SetVisibleArgs(bool faxCtrlVisible, bool toolbarVisible)
		{
			FaxCtrlVisible = faxCtrlVisible;
			ToolbarVisible = toolbarVisible;
		}

		public bool FaxCtrlVisible { get; }

		public bool ToolbarVisible { get; }
	}
}
