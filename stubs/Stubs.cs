// Stand-in for BepInEx, R2API, MMHOOK and Risk of Rain 2: only what the plug-in and its host call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BepInEx
{
	public class BepInPlugin(string GUID, string Name, string Version) : Attribute
	{
		public string GUID { get; } = GUID;
	}

	public class BepInDependency(string DependencyGUID, BepInDependency.DependencyFlags Flags) : Attribute
	{
		public enum DependencyFlags { HardDependency }
	}

	public abstract class BaseUnityPlugin
	{
		protected BaseUnityPlugin()
		{
			var plugin = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
			Config = new Configuration.ConfigFile("BepInEx/config/" + plugin.GUID + ".cfg");
		}

		protected Configuration.ConfigFile Config { get; }
	}
}

namespace BepInEx.Configuration
{
	public class ConfigFile(string path)
	{
		public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
		{
			// Unlike BepInEx, this stub ignores the section and description, takes the first
			// matching key=value line anywhere in the file, and never writes the default back.
			var line = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).FirstOrDefault(p => p.Length == 2 && p[0].Trim() == key) : null;
			return new ConfigEntry<T> { Value = line == null ? defaultValue : (T)Convert.ChangeType(line[1].Trim(), typeof(T), CultureInfo.InvariantCulture) };
		}
	}

	public class ConfigEntry<T>
	{
		public T Value;
	}
}

namespace R2API
{
	public static class LanguageAPI
	{
		public static void Add(string token, string text)
		{
			RoR2.Language.strings[token] = text;
		}
	}
}

namespace R2API.Utils
{
	public class R2APISubmoduleDependency(params string[] submodules) : Attribute
	{
	}
}

namespace RoR2
{
	public class ItemDef
	{
	}

	public static class RoR2Content
	{
		public static class Items
		{
			public static readonly ItemDef CritGlasses = new();
		}
	}

	public class Inventory
	{
		readonly Dictionary<ItemDef, int> items = [];

		public void GiveItem(ItemDef itemDef, int count)
		{
			items[itemDef] = GetItemCount(itemDef) + count;
		}

		public int GetItemCount(ItemDef itemDef)
		{
			return items.TryGetValue(itemDef, out var count) ? count : 0;
		}

		public static implicit operator bool(Inventory inventory)
		{
			return inventory != null;
		}
	}

	public class CharacterBody
	{
		public Inventory inventory;

		public float crit;

		public void RecalculateStats()
		{
			On.RoR2.CharacterBody.hooked(this);
		}
	}

	public static class Language
	{
		internal static readonly Dictionary<string, string> strings = [];

		public static string GetString(string token)
		{
			return strings.TryGetValue(token, out var text) ? text : token;
		}
	}
}

namespace On.RoR2
{
	public static class CharacterBody
	{
		public delegate void orig_RecalculateStats(global::RoR2.CharacterBody self);

		public delegate void hook_RecalculateStats(orig_RecalculateStats orig, global::RoR2.CharacterBody self);

		/// <summary>
		/// Sets only crit, at 1 plus 10 per glasses, where the game's recalculation also sets many
		/// other stats.
		/// </summary>
		internal static orig_RecalculateStats hooked = self => self.crit = 1 + 10 * (self.inventory ? self.inventory.GetItemCount(global::RoR2.RoR2Content.Items.CritGlasses) : 0);

		public static event hook_RecalculateStats RecalculateStats
		{
			add
			{
				var orig = hooked;
				hooked = self => value(orig, self);
			}
			// Removing does nothing here, unlike MMHOOK, which detaches the hook.
			remove
			{
			}
		}
	}
}
