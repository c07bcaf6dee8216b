/*
 * Sets a configurable crit chance per stack of Lens-Maker's Glasses, rewrites the item description
 * to show it, and hooks stat recalculation to swap the base ten percent for that value.
 */
using BepInEx;
using R2API;
using R2API.Utils;

namespace SevenPercentGlasses
{
	[BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
	[BepInPlugin("com.elrizo.SevenPercentGlasses", "SevenPercentGlasses", "2.0.0")]
	[R2APISubmoduleDependency(nameof(LanguageAPI))]
	public class Base : BaseUnityPlugin
	{
		public static BepInEx.Configuration.ConfigEntry<float> GlassesCritPercent { get; set; }

		public void Awake()
		{
			GlassesCritPercent = Config.Bind<float>("Seven Percent Glasses", "Glasses Crit Percent", 7, "The critical strike chance gained from each pair of Lens-Maker's Glasses");

			//ten percent, the base gain in the game, minus whatever you set yours to
			var baseGain = 10f;
			// Read once here and captured by the hook; with the default 7, adjustmentAmount is 3.
			var adjustmentAmount = baseGain - GlassesCritPercent.Value;

			LanguageAPI.Add("ITEM_CRITGLASSES_DESC", $"Your attacks have a <style=cIsDamage>{GlassesCritPercent.Value}%</style> <style=cStack>(+{GlassesCritPercent.Value}% per stack)</style> chance to '<style=cIsDamage>Critically Strike</style>', dealing <style=cIsDamage>double damage</style>.");

			//lower it to GlassesCritPercent instead of 10
			On.RoR2.CharacterBody.RecalculateStats += (orig, self) =>
			{
				// The game's own calculation runs first, so the subtraction applies to its
				// finished crit.
				orig(self);
				var count = 0;
				// Bodies without an inventory keep count 0 and are unchanged.
				if (self.inventory)
				{
					count = self.inventory.GetItemCount(RoR2.RoR2Content.Items.CritGlasses);
				}

				// Three stacks at the default lose 9 crit; a setting above 10 makes this add crit.
				self.crit -= adjustmentAmount * count;
			};
		}
	}
}
