/*
 * Defines palette paints and the art station recipe that turns oil and three kinds of seed into
 * one set of paints. Both painting recipes take these paints as a skill-scaled input.
 */
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;

namespace LANNEVAN.Artisty
{
[RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 1)]
public partial class PalettePaintsLANNEVANRecipe : Recipe
{
	public PalettePaintsLANNEVANRecipe()
	{
		this.Products = new CraftingElement[]
		{
			new CraftingElement<PalettePaintsLANNEVANItem>(1)
		};
		// Each line is a base amount scaled by the efficiency skill: 2 oil plus 20 each of
		// huckleberry, beet and corn seed, which is 62 items per set at base.
		this.Ingredients = new CraftingElement[]
		{
			new CraftingElement<OilItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 2, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<HuckleberrySeedItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<BeetSeedItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<CornSeedItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy)
		};
		// The base time is five minutes, ten times the brush recipe's half minute, and it is
		// adjusted by the speed skill.
		this.CraftMinutes = CreateCraftTimeValue(typeof(PalettePaintsLANNEVANRecipe), Item.Get<PalettePaintsLANNEVANItem>().UILink(), 5, typeof(CanvasPaintingLANNEVANSpeedSkill));
		this.Initialize(Localizer.DoStr("Palette Paints"), typeof(PalettePaintsLANNEVANRecipe));

		// Runs before AddRecipe, so a partial implementation can change the recipe before the
		// station receives it.
		this.ModsPreInitialize();
		CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
		this.ModsPostInitialize();
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

public partial class PalettePaintsLANNEVANItem : Item
{
    public PalettePaintsLANNEVANItem()
	{
		
		this.ModsPostInitialize();
	}
    partial void ModsPostInitialize();
}

}
