namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Handles a supported action or event of a module; the key is the action's or event's key.
	/// </summary>
	public delegate System.EventArgs ModuleHandler(string key, object sender, System.EventArgs e);

	/// <summary>
	/// A module of the client
	/// </summary>
	public interface IModule
	{
		string InstanceId { get; set; }

		/// <summary>
		/// Runs the module's supported action with that key and returns its result
		/// </summary>
		System.EventArgs PerformAction(string key, object sender, System.EventArgs e);
	}
}
