using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.Attributes;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// The program's module catalogue, read once from Modules.txt: one module name a line, its
	/// position being its index.
	/// </summary>
	public sealed class ModuleInfoCollection
	{
		private static ModuleInfoCollection _instance;
		private readonly List<ModuleInfo> _items;

		private ModuleInfoCollection()
		{
			Type[] types = typeof(ModuleInfoCollection).Assembly.GetTypes();
			_items = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modules.txt"))
				.Select(name => new ModuleInfo(name, types.Single(t => ModuleAttribute.NameOf(t) == name)))
				.ToList();
		}

		public static ModuleInfoCollection InstanceOf()
		{
			return _instance ?? (_instance = new ModuleInfoCollection());
		}

		public ModuleInfo this[int index] => _items[index];

		public ModuleInfo this[string name] => _items.Single(item => item.Name == name);
	}

	/// <summary>
	/// A module of the catalogue
	/// </summary>
	public sealed class ModuleInfo
	{
		private readonly Type _type;

		public ModuleInfo(string name, Type type)
		{
			Name = name;
			_type = type;
		}

		public string Name { get; }

		/// <summary>
		/// Creates the module and, when asked, registers its handlers
		/// </summary>
		public IModule CreateModule(Control owner, bool registerHandlers)
		{
			BaseUserControl module = (BaseUserControl)Activator.CreateInstance(_type);
			if (registerHandlers)
				module.RegisterHandlers();
			return module;
		}
	}
}
