using System;
using System.Drawing;
using System.Windows.Forms;
using log4net.Config;
using PELDEBEX.Client.Framework;
using static PELDEBEX.Client.Main.PreviewPanel.Resources.FrmPanelResource;

namespace PELDEBEX.Client
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			BasicConfigurator.Configure();
			Application.Run(CreateMainWindow());
		}

		/// <summary>
		/// The main window: the navigation panel on the left, the two preview panels on the right
		/// </summary>
		public static Form CreateMainWindow()
		{
			Form window = new Form { Text = "Preview", Size = new Size(900, 600) };
			SplitContainer previews = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
			// The preview panels come first, so that they hear the navigation panel's first selection.
			previews.Panel1.Controls.Add(CreateModule("Main.PreviewPanel.Modules.CtrlPreview", window, DockStyle.Fill));
			previews.Panel2.Controls.Add(CreateModule("Main.PreviewPanel.Modules.ctrlPreview", window, DockStyle.Fill));
			window.Controls.Add(previews);
			window.Controls.Add(CreateModule(NAVIGATION_PANEL, window, DockStyle.Left));
			return window;
		}

		private static Control CreateModule(string name, Form window, DockStyle dock)
		{
			Control module = (Control)ModuleInfoCollection.InstanceOf()[name].CreateModule(window, true);
			module.Dock = dock;
			return module;
		}
	}
}
