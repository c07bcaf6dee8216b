/*
 * Rewrites the crit glasses description to read 7% per stack and lowers crit chance to match. It
 * hooks each character stat recalculation and takes 3 crit points per carried glasses stack off
 * the result.
 */
using BepInEx;
using R2API;
using RoR2;
using R2API.Utils;

namespace elrizo
{
    [BepInDependency(R2API.R2API.PluginGUID, BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [R2APISubmoduleDependency(nameof( LanguageAPI ))]
    public class SevenPercentGlasses : BepInEx.BaseUnityPlugin
    {
        private const string PluginGUID = "com.elrizo.SevenPercentGlasses";
        private const string PluginName = "SevenPercentGlasses";
        private const string PluginVersion = "1.0.0";

        public void Awake()
        {
            LanguageAPI.Add( "ITEM_CRITGLASSES_DESC",
                    "Your attacks have a " + 
                    "<style=cIsDamage>7%</style> <style=cStack>(+7% per stack)</style> chance" +
                    " to '<style=cIsDamage>Critically Strike</style>', dealing <style=cIsDamage>double damage</style>."
            );

            On.RoR2.CharacterBody.RecalculateStats += ( orig, self ) =>
            {
                // The original runs first, so the subtraction applies to the freshly computed crit
                // value.
                orig( self );

                var glasses = 0;
                // Bodies without an inventory count as zero stacks and keep their crit unchanged.
                if( self.inventory ) 
                {
                    glasses = self.inventory.GetItemCount( RoR2.ItemIndex.CritGlasses );
                }
                
                // Example: 3 stacks lower crit by 3 × (10 − 7) = 9 points.
                self.SetPropertyValue( "crit", self.crit - glasses * ( 10 - 7 ) );
            };
        }
    }
}
