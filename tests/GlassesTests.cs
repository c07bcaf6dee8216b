/*
 * Checks that a config file in a fresh working directory sets both the glasses' crit bonus and
 * their description.
 */
#:package xunit.v3@3.2.2
#:project ../src/SevenPercentGlasses/SevenPercentGlasses.csproj
using RoR2;
using Xunit;

public class Glasses
{
	[Fact]
	public void GlassesGiveConfiguredPercent()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Directory.CreateDirectory("BepInEx/config");
		File.WriteAllText("BepInEx/config/com.elrizo.SevenPercentGlasses.cfg", "[Seven Percent Glasses]\nGlasses Crit Percent = 5\n");
		new SevenPercentGlasses.Base().Awake();
		var body = new CharacterBody { inventory = new Inventory() };
		body.inventory.GiveItem(RoR2Content.Items.CritGlasses, 3);
		body.RecalculateStats();
		// Three glasses at 5 percent give 1 + 5 × 3 = 16, where the stub's unhooked formula would
		// give 31.
		Assert.Equal(16, body.crit);
		Assert.Contains("5%", Language.GetString("ITEM_CRITGLASSES_DESC"));
	}
}
