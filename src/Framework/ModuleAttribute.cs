using System;

namespace PELDEBEX.Client.Framework.Attributes
{
	/// <summary>
	/// Names a module; the module catalogue and the action and event registries know it by this name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ModuleAttribute : Attribute
	{
		public ModuleAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }

		/// <summary>
		/// The module name that a class carries, or null
		/// </summary>
		internal static string NameOf(Type type)
		{
			return ((ModuleAttribute)GetCustomAttribute(type, typeof(ModuleAttribute)))?.Name;
		}
	}
}
