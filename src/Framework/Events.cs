using System.Collections.Generic;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Handlers of the modules' supported events, by module name and event key
	/// </summary>
	public static class Events
	{
		private static readonly Dictionary<(string, string), ModuleHandler> Handlers = new Dictionary<(string, string), ModuleHandler>();

		public static void AddSupportedEvent(string module, string key, ModuleHandler handler)
		{
			Handlers.TryGetValue((module, key), out ModuleHandler handlers);
			Handlers[(module, key)] = handlers + handler;
		}

		internal static void Raise(string module, string key, object sender, System.EventArgs e)
		{
			if (Handlers.TryGetValue((module, key), out ModuleHandler handlers))
				handlers(key, sender, e);
		}
	}
}
