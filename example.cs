/*
 * Runs the plug-in's setup, prints the glasses' description, then prints the crit that each
 * argument's glasses count gives.
 */
#:project src/SevenPercentGlasses/SevenPercentGlasses.csproj
using RoR2;

new SevenPercentGlasses.Base().Awake();
Console.WriteLine(Language.GetString("ITEM_CRITGLASSES_DESC"));
foreach (var arg in args)
{
	var body = new CharacterBody();
	// An argument that isn't a number leaves the body without an inventory.
	if (int.TryParse(arg, out var pairs))
	{
		body.inventory = new Inventory();
		body.inventory.GiveItem(RoR2Content.Items.CritGlasses, pairs);
	}
	body.RecalculateStats();
	Console.WriteLine($"{arg}: crit {body.crit}");
}
