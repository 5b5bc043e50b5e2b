using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Main.NewItemPanel;
using PELDEBEX.Client.Framework.Main.NewItemPanel.EventArgs;
using static PELDEBEX.Client.Main.PreviewPanel.Resources.FrmPanelResource;
using PELDEBEX.Client.Framework.Main.PreviewPanel.EventArgs;
using PELDEBEX.Client.Global;
using PELDEBEX.Utils.Common;
using TabPage = PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage;

namespace PELDEBEX.Client.Main.PreviewPanel
{
	/// <summary>
	/// This module represents the preview panel. It shows the module that belongs
	/// to the tab page selected in the navigation panel.
	/// </summary>
	[Module("Main.PreviewPanel.Modules.CtrlPreview")]
	public sealed class CtrlPreview : BaseUserControl
	{
        #region Logger

        private static readonly ILogger Logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        #endregion Logger

		#region Fields

		private IModule ModGlossary;
		private IModule ModSeniorSystem;
		private IModule ModFunctionsIndex;
		private IModule ModCodesRegistry;
		private IModule ModVarCharts;
		private IModule ModLatestGenealogy;
		private IModule ModLatestHighlights;
		private IModule ModKnowledgeBox;
		private IModule ModNetwork;
		private IModule ModDevRefCard;
		private IModule ModDevIndex;
		private IModule ModBooks;
		private IModule ModLatestMyths;
		private IModule ModSiteExplorerView;
		private Hashtable _hashControls;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Methods
		
		/// <summary>
		/// Constructor for this panel
		/// </summary>
		public CtrlPreview()
		{
			InitializeComponent();
			// The cache must exist before any handler runs, since ShowActiveTabPage reads it
			// without a null check.
			InitializeHashControls();
		}

		/// <summary>
		/// Creates the table of controls per tab page
		/// </summary>
		private void InitializeHashControls()
		{
			// Layout is suspended and resumed without a forced layout pass; no child controls
			// exist yet at this point.
			SuspendLayout();
			_hashControls = new Hashtable();
			ResumeLayout(false);
		}

		/// <summary>
		/// Get control item from specific tab page
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private Control GetControlForTabPage(TabPage type)
		{
			// Any exception while creating a module is logged and the tab yields null, so the
			// caller leaves the currently shown module in place.
			try
			{
				switch (type)
				{
					case TabPage.seniorSystem:	   

						if (Global.Global.IsEnabled(ClientFeatureType.Seniorians_Factory))
						{
							// The module index into ModuleInfoCollection is fixed per tab and does
							// not follow the case order; for example, latest highlights uses index
							// 12 and site explorer uses 22.
							ModSeniorSystem = ModuleInfoCollection.InstanceOf()[0].CreateModule(this, true); // create senior module
							ModSeniorSystem.InstanceId = SENIOR_SYSTEM_INSTANCE_ID; 
							return (Control)ModSeniorSystem;
						}
						break;
					case TabPage.functionsIndex:

						if (Global.Global.IsEnabled(ClientFeatureType.Index_Function_View))
						{
							ModFunctionsIndex = ModuleInfoCollection.InstanceOf()[1].CreateModule(this, true); // create functions index module
							ModFunctionsIndex.InstanceId = FUNCTIONS_INDEX_INSTANCE_ID; 
							return (Control)ModFunctionsIndex;
						}
						break;	   
					case TabPage.CodesRegistry:

						if (Global.Global.IsEnabled(ClientFeatureType.Code_Registry))
						{
							ModCodesRegistry = ModuleInfoCollection.InstanceOf()[2].CreateModule(this, true); // create codes registry module
							ModCodesRegistry.InstanceId = CODES_REGISTRY_INSTANCE_ID; 
							return (Control)ModCodesRegistry;
						}
						break;
					case TabPage.VarCharts:

						if (Global.Global.IsEnabled(ClientFeatureType.VariableCoding_Charts))
						{
							ModVarCharts = ModuleInfoCollection.InstanceOf()[3].CreateModule(this, true); // create variable charts module
							ModVarCharts.InstanceId = VAR_CHARTS_INSTANCE_ID; 
							return (Control)ModVarCharts;
						}
						break;
					case TabPage.latestHighlights:

						if (Global.Global.IsEnabled(ClientFeatureType.Highlights))
						{
							ModLatestHighlights = ModuleInfoCollection.InstanceOf()[12].CreateModule(this, true); // create latest highlights module
							ModLatestHighlights.InstanceId = HIGHLIGHTS_INSTANCE_ID; 
							return (Control)ModLatestHighlights;
						}
						break;
					case TabPage.siteExplorerView:
						// Unlike most tabs, site explorer, network, developer reference card and
						// developer index are created without a licence feature check.
						ModSiteExplorerView = ModuleInfoCollection.InstanceOf()[22].CreateModule(this, true); // create siteExplorerView
						return (Control)ModSiteExplorerView;
					case TabPage.devGlossary:  

						if (Global.Global.IsEnabled(ClientFeatureType.Glossary))
						{
							// The glossary module is the only licensed module that gets no
							// InstanceId assigned.
							ModGlossary = ModuleInfoCollection.InstanceOf()[4].CreateModule(this, true); // create glossary module
							return (Control)ModGlossary;
						}
						break;
					case TabPage.knowledgeBox: 

						if (Global.Global.IsEnabled(ClientFeatureType.KnowledgeBox))
						{
							ModKnowledgeBox = ModuleInfoCollection.InstanceOf()[5].CreateModule(this, true); // create knowledge box module
							ModKnowledgeBox.InstanceId = KNOWLEDGE_BOX_INSTANCE_ID; 
							return (Control)ModKnowledgeBox;
						}
						break;		   
					case TabPage.Metwork: 
						ModNetwork = ModuleInfoCollection.InstanceOf()[6].CreateModule(this, true); // create network module
						ModNetwork.InstanceId = NETWORK_INSTANCE_ID; 
						return (Control)ModNetwork;		
					case TabPage.devRefCard: 
						ModDevRefCard = ModuleInfoCollection.InstanceOf()[7].CreateModule(this, true); // create developer reference card module
						ModDevRefCard.InstanceId = DEV_REF_CARD_INSTANCE_ID; 
						return (Control)ModDevRefCard;
					case TabPage.devIndex: 
						ModDevIndex = ModuleInfoCollection.InstanceOf()[8].CreateModule(this, true); // create developer index module
						ModDevIndex.InstanceId = DEV_INDEX_INSTANCE_ID; 
						return (Control)ModDevIndex;
					case TabPage.books: 

						if (Global.Global.IsEnabled(ClientFeatureType.Books))
						{
							ModBooks = ModuleInfoCollection.InstanceOf()[9].CreateModule(this, true); // create books module
							ModBooks.InstanceId = BOOKS_INSTANCE_ID; 
							return (Control)ModBooks;
						}
						break;
					case TabPage.latestMyths: 

						if (Global.Global.IsEnabled(ClientFeatureType.Myths))
						{
							ModLatestMyths = ModuleInfoCollection.InstanceOf()[10].CreateModule(this, true); // create latest myths module
							ModLatestMyths.InstanceId = MYTHS_INSTANCE_ID; 
							return (Control)ModLatestMyths;
						}
						break;  
					case TabPage.latestGenealogy: 

						if (Global.Global.IsEnabled(ClientFeatureType.Genealogy))
						{
							ModLatestGenealogy = ModuleInfoCollection.InstanceOf()[11].CreateModule(this, true); // create latest genealogy module
							ModLatestGenealogy.InstanceId = GENEALOGY_INSTANCE_ID; 
							return (Control)ModLatestGenealogy;
						}
						break;	   
				} //end switch
			}
			catch (Exception exc)
			{
				Logger.LogError(exc, ERROR_SHOWING_TAB_PAGE, type); //error showing tabs
			}

			// Null means the tab is disabled by licence, has no case here, or its module failed to
			// be created.
			return null;
		}

		/// <summary>
		/// Registers handlers
		/// </summary>
		public override void RegisterHandlers()
		{
			base.RegisterHandlers();
			AddSupportedAction(ACTION_SHOW_PREVIEW_PANEL, PerformShowPreviewPanel, false);
			AddSupportedAction(ACTION_LISTEN_TOP_TAB_PAGE, PerformListenTopTabPage, false);
			Framework.Events.AddSupportedEvent(NAVIGATION_PANEL, NAV_PNL_TAB_PAGE_SELECTED, OnNavigationPanelTabPageSelected);
		}

		/// <summary>
		/// Handler for Showing a Tab
		/// </summary>
		/// <param name="key"></param>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private System.EventArgs PerformShowPreviewPanel(string key, object sender, System.EventArgs args)
		{
			ShowTabPageEventArgs e = (ShowTabPageEventArgs)args;
			// The tab is shown only if the navigation panel's active tab differs from the
			// requested one; when they match, selecting that tab already triggered the display
			// through the selection event.
			if (((TabPageSelectedArgs) Actions.PerformAction(NAVIGATION_PANEL, GET_ACTIVE_TAB_PAGE, this, null)).Type != e.Type)
				ShowActiveTabPage(e.Type);

			return null;
		}

		/// <summary>
		/// Handler for the top tab page action; nothing to do here
		/// </summary>
		/// <param name="key"></param>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private static System.EventArgs PerformListenTopTabPage(string key, object sender, System.EventArgs args)
		{
			return null;
		}

		/// <summary>
		/// If user select a tab from navigation panel, then this function will be called
		/// </summary>
		/// <param name="key"></param>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private System.EventArgs OnNavigationPanelTabPageSelected(string key, object sender, System.EventArgs args)
		{
			TabPageSelectedArgs e = (TabPageSelectedArgs) args;
			ShowActiveTabPage(e.Type);
			return null;
		}

		/// <summary>
		/// Show tab page
		/// </summary>
		/// <param name="type"></param>
		private void ShowActiveTabPage(TabPage type)
		{
			Control control;
			// A tab is cached only when its module was created; disabled or failed tabs are not
			// cached, so each later selection retries creation and licence check.
			if (!_hashControls.ContainsKey(type))
			{
				control = GetControlForTabPage(type);
				
				if (control != null)
				{
					control.Dock = DockStyle.Fill;
					_hashControls[type] = control;
					((UserControl)control).Load += control_Load;
				}
			}
			else
			{
				control = (Control)_hashControls[type];
			}

			// Returning here keeps the previous module visible when the selected tab has no
			// module.
			if (control == null) return;

			// Only one module is hosted at a time; clearing removes the old module from the panel
			// without disposing it, since it stays cached for reuse.
			Controls.Clear();
			Controls.Add(control);
			control.BringToFront();
		}

		/// <summary>
		/// Event triggered when control is loaded and will trigger an event showing the tab has been loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void control_Load(object sender, System.EventArgs e)
		{
			// If the sender is not found among cached modules, the event reports Email.
			TabPage type = TabPage.Email;
			// The tab is found by searching the cache for the sender's reference, so each module
			// instance must be cached under only one tab.
			foreach (var key in _hashControls.Keys)
			{
				if (_hashControls[key] == sender)
				{
					type = (TabPage) key;
					break;
				}
			}
			RaiseSupportedEvent(NAV_PNL_PREVIEW_TAB_PAGE_LOADED, this, new ShowTabPageEventArgs(type));
		}


		protected override void Dispose(bool disposing)
		{
			// Cached modules that are not currently hosted are not in Controls, so base disposal
			// does not reach them; they are disposed here.
			if (disposing)
				foreach (Control control in _hashControls.Values)
					control.Dispose();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// CtrlPreview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = CTRL_PREVIEW_NAME;
			this.Size = new System.Drawing.Size(488, 248);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
