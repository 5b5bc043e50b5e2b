using System.Collections.Generic;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Performs the supported actions of the modules registered by name
	/// </summary>
	public static class Actions
	{
		private static readonly Dictionary<string, IModule> Modules = new Dictionary<string, IModule>();

		internal static void Register(string module, IModule instance)
		{
			Modules[module] = instance;
		}

		public static System.EventArgs PerformAction(string module, string key, object sender, System.EventArgs e)
		{
			return Modules[module].PerformAction(key, sender, e);
		}
	}
}
