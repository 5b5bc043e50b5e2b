/*
 * Shows one preview control at a time for the tab page type chosen in the new item panel. The
 * control is created lazily through the module registry and cached per type. A show request comes
 * either from the ShowTabPage action or from the new item panel's TabPageSelected event. Both
 * paths run through ShowTabPage, which looks up or creates the control and makes it the only
 * child. When a cached control first loads, its type is announced through the PreviewPanelCreated
 * event. Disposing this control disposes every cached preview, including those not currently
 * shown.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Main.PreviewPanel.EventArgs;
using PELDEBEX.Client.Framework.Main.NewItemPanel;
using PELDEBEX.Client.Framework.Main.NewItemPanel.EventArgs;

using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.License;
namespace PELDEBEX.Client.Main.PreviewPanel
{
    /// <summary>
    /// Provides a preview for different modules, base on PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage
    /// </summary>
    [Module("Main.PreviewPanel.Modules.ctrlPreview")]
    public sealed class ctrlPreview : BaseUserControl
    {
        #region DataMember

        /// <summary>
        /// One logger shared by all instances, named after the declaring type; it records only
        /// failures from CreateControl.
        /// </summary>
        static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Preview module

        IModule m_modCalendarPreview;
        IModule m_modEmailPreview;
        IModule m_modFaxPreview;
        IModule m_modNotePreview;
        IModule m_modTaskPreview;
        IModule m_modOppPreview;
        IModule m_modSalesPreview;
        IModule m_modPhoneLinePreview;
        IModule m_modRecordingPreview;
        IModule m_modScanPreview;
        #endregion

        #region Data controls
        /// <summary>
        /// Maps a TabPage value to the Control created for it. Only non-null controls are stored,
        /// so a type whose creation failed is tried again on the next request.
        /// </summary>
        private Hashtable m_pnlCollection;
        #endregion

        #endregion

        #region Ctor
        public ctrlPreview()
        {
            InitializeComponent();
            // Must run before RegisterHandlers can deliver a show request, because ShowTabPage
            // reads m_pnlCollection without a null check.
            InitControls();
        }
        #endregion

        #region Init Method
        private void InitControls()
        {
            SuspendLayout();

            m_pnlCollection = new Hashtable();
            
            ResumeLayout(false);
        }

        /// <summary>
        /// Create user control to show
        /// </summary>
        /// <param name="type"></param>
        /// <returns>null-create error, non-null-success</returns>
        private Control CreateControl(PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage type)
        {
            // Returns null for any type without a case, for any type whose feature check fails,
            // and for any exception thrown while a module is created; the exception is logged.
            try
            {
                switch (type)
                {
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Email:
                        // Email, Fax, Audio, PhoneLines, Calendar and Note depend on a client
                        // feature being enabled. Scan, Task, Opportunity and Sales are created
                        // without a feature check.
                        if (Global.Global.IsEnabled(ClientFeatureType.GlobalEmailLoggingFilter))
                        {
                            m_modEmailPreview = ModuleInfoCollection.InstanceOf()["Email.Preview.Modules.ctrlEmailPreview"].CreateModule(this, true);
                            m_modEmailPreview.InstanceId = "EmailLogPreview";
                            return m_modEmailPreview as Control;
                        }
                        break;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Fax:
                        if (Global.Global.IsEnabled(ClientFeatureType.GlobalFaxLoggingFilter))
                        {
                            m_modFaxPreview = ModuleInfoCollection.InstanceOf()["Fax.Viewer.Modules.ctrlFaxViewer"].CreateModule(this, true);
                            // The fax viewer is configured through an action right after creation,
                            // before it is returned and docked.
                            m_modFaxPreview.PerformAction("Fax.Viewer.SupportedKeys.SetVisibleFaxCtrl", this,
                                new PELDEBEX.Client.Framework.Fax.Viewer.EventArgs.SetVisibleArgs(true, false));
                            return m_modFaxPreview as Control;
                        }
                        break;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Audio:
                        // Audio is enabled by either of two features, so a client with only Paging
                        // still gets the recording viewer.
                        if (Global.Global.IsEnabled(ClientFeatureType.Recording) || Global.Global.IsEnabled(ClientFeatureType.Paging) )
                        {
                            m_modRecordingPreview = ModuleInfoCollection.InstanceOf()["Recording.Viewer.Modules.ctrlRecordingViewer"].CreateModule(this, true);
                            return m_modRecordingPreview as Control;
                        }
                        break;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Scan:
                        m_modScanPreview = ModuleInfoCollection.InstanceOf()["Scan.Preview.Modules.ctrlScanPreview"].CreateModule(this, true);
                        return m_modScanPreview as Control;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.PhoneLines:
                        if (Global.Global.IsEnabled(ClientFeatureType.PhoneLines))
                        {
                            m_modPhoneLinePreview = ModuleInfoCollection.InstanceOf()["Phone.Viewer.Modules.ctrlPhoneLineViewer"].CreateModule(this, true);
                            return m_modPhoneLinePreview as Control;
                        }
                        break;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Calendar:
                        if (Global.Global.IsEnabled(ClientFeatureType.Calendar))
                        {
                            m_modCalendarPreview = ModuleInfoCollection.InstanceOf()["Calendar.Viewer.Modules.ctrlCalendarViewer"].CreateModule(this, true);
                            return m_modCalendarPreview as Control;                            
                        }
                        break;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Note:
                        if (Global.Global.IsEnabled(ClientFeatureType.NoteLogging))
                        {
                            m_modNotePreview = ModuleInfoCollection.InstanceOf()["Note.Viewer.Modules.ctrlNoteViewer"].CreateModule(this, true);
                            m_modNotePreview.InstanceId = "NoteLogPreview";
                            return m_modNotePreview as Control;
                        }
                        break;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Task:
                        m_modTaskPreview = ModuleInfoCollection.InstanceOf()["Task.Module.Preview"].CreateModule(this, true);
                        return m_modTaskPreview as Control;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Opportunity:
                        m_modOppPreview = ModuleInfoCollection.InstanceOf()["Opportunity.Module.Preview"].CreateModule(this, true);
                        return m_modOppPreview as Control;
                    case PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Sales:
                        m_modSalesPreview = ModuleInfoCollection.InstanceOf()["Opportunity.Module.SalePreview"].CreateModule(this, true);
                        return m_modSalesPreview as Control;
                }
            }
            catch (System.Exception ex)
            {
                m_logger.Error(string.Format(@"Failed to create preview control for '{0}'!", type), ex);
            }

            return null;
        }

        public override void RegisterHandlers()
        {
            base.RegisterHandlers ();

            // Both actions become reachable by key. OnUnload accepts its key but does no work.
            AddSupportedAction ("Main.PreviewPanel.SupportedKeys.ShowTabPage", OnShowTabPage);
            AddSupportedAction ("Main.PreviewPanel.SupportedKeys.Unload", OnUnload);

            // Registers for new item panel
            PELDEBEX.Client.Framework.Events.AddSupportedEvent("Main.NewItemPanel.Modules.ctrlNewItemPanel", "Main.NewItemPanel.EventKeys.TabPageSelected", UpdateFromNewItemPanel);
        }
        #endregion

        #region Supported actions
        private System.EventArgs OnShowTabPage(string key, object sender, System.EventArgs e)
        {
            ShowTabPageEventArgs eventArgs = (ShowTabPageEventArgs)e;

            // Queries the new item panel for its current page. A requested type equal to that page
            // is ignored. A different type is shown here directly.
            TabPageSelectedArgs reEventArgs = (TabPageSelectedArgs)Actions.PerformAction("Main.NewItemPanel.Modules.ctrlNewItemPanel", 
                "Main.NewItemPanel.SupportedKeys.GetCurrentPanel", this, null);
            if( reEventArgs.Type != eventArgs.Type)
                ShowTabPage(eventArgs.Type);
            return null;            
        }

        private static System.EventArgs OnUnload(string key, object sender, System.EventArgs e)
        {
            // Returns null without side effects, so an unload request leaves cached previews in
            // place until Dispose.
            return null;
        }
        #endregion

        private System.EventArgs UpdateFromNewItemPanel(string key, object sender, System.EventArgs e)
        {			
            // The cast assumes the new item panel always raises this event with
            // TabPageSelectedArgs; other arguments throw InvalidCastException.
            PELDEBEX.Client.Framework.Main.NewItemPanel.EventArgs.TabPageSelectedArgs eventArgs = (PELDEBEX.Client.Framework.Main.NewItemPanel.EventArgs.TabPageSelectedArgs)e;

            ShowTabPage(eventArgs.Type);			
            return null;
        }

        #region Method
        private void ShowTabPage(PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage type)
        {
            Control ctrl;

            // For example, the first Calendar request with the feature enabled creates the viewer
            // and caches it. Later Calendar requests reuse that same instance. With the feature
            // disabled, nothing is cached and every request calls CreateControl again.
            if (!m_pnlCollection.ContainsKey(type))
            {
                ctrl = this.CreateControl(type);
                if (ctrl != null)
                {
                    // Docking is set once at creation; reused controls keep it.
                    ctrl.Dock = DockStyle.Fill;
                    m_pnlCollection[type] = ctrl;
                    ((UserControl)ctrl).Load += new EventHandler(ctrlPreview_Load);
                }
            }
            else
                ctrl = (Control)m_pnlCollection[type];

            // A failed creation leaves the currently shown preview unchanged rather than clearing
            // the panel.
            if (ctrl == null) return;

            // Clear detaches the previous preview without disposing it, so it stays alive in the
            // cache and can be shown again later.
            Controls.Clear();            
            Controls.Add(ctrl);            
            ctrl.BringToFront();
        }
        #endregion

        private void ctrlPreview_Load(object sender, System.EventArgs e)
        {
            // Email is the fallback reported when the sender is not found among the cached
            // controls.
            PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage type = PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage.Email;
            // This reverse lookup scans the cache for the control whose Load fired. The handler is
            // attached once per control at creation, so each cached preview raises
            // PreviewPanelCreated when it first loads.
            foreach (PELDEBEX.Client.Framework.Main.NewItemPanel.TabPage v in m_pnlCollection.Keys)
            {
                if (m_pnlCollection[v] == sender)
                {
                    type = v;
                    break;
                }
            }
            RaiseSupportedEvent("Main.PreviewPanel.EventKeys.PreviewPanelCreated", this, new PELDEBEX.Client.Framework.Main.PreviewPanel.EventArgs.ShowTabPageEventArgs(type));

        }

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Cached controls are disposed explicitly, because only the one currently shown is in
            // Controls when the base class disposes children.
            if (disposing)
                foreach (Control ctrl in m_pnlCollection.Values)
                    ctrl.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ctrlPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ctrlPreview";
			this.Size = new System.Drawing.Size(488, 248);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
	}

}
