using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.Attributes;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Base of the modules that are user controls: holds their supported actions and raises their
	/// supported events under their [Module] name.
	/// </summary>
	public class BaseUserControl : UserControl, IModule
	{
		private readonly Dictionary<string, ModuleHandler> _supportedActions = new Dictionary<string, ModuleHandler>();

		public string InstanceId { get; set; }

		protected string ModuleName => ModuleAttribute.NameOf(GetType());

		/// <summary>
		/// Registers handlers; the base part makes this instance reachable by Actions under its module name
		/// </summary>
		public virtual void RegisterHandlers()
		{
			Actions.Register(ModuleName, this);
		}

		protected void AddSupportedAction(string key, ModuleHandler handler, bool flag = true)
		{
			_supportedActions[key] = handler;
		}

		protected void RaiseSupportedEvent(string key, object sender, System.EventArgs e)
		{
			Framework.Events.Raise(ModuleName, key, sender, e);
		}

		public System.EventArgs PerformAction(string key, object sender, System.EventArgs e)
		{
			return _supportedActions[key](key, sender, e);
		}
	}
}
