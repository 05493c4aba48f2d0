/*
 * Defines the paint brush item and its recipe, which unlocks at level 1 of the painting skill and
 * is offered at both the carpentry table and the art station.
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
public partial class PaintBrushLANNEVANRecipe : Recipe
{
	public PaintBrushLANNEVANRecipe()
	{
		// One craft yields 2 brushes, so the base 5 brushes that a painting recipe lists take
		// three crafts, which leaves one spare.
		this.Products = new CraftingElement[]
		{
			new CraftingElement<PaintBrushLANNEVANItem>(2)
		};
		this.Ingredients = new CraftingElement[]
		{
			new CraftingElement<LogItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 2, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<FurPeltItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 2, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy)
		};
		// The base time is half a minute, adjusted through the speed skill.
		this.CraftMinutes = CreateCraftTimeValue(typeof(PaintBrushLANNEVANRecipe), Item.Get<PaintBrushLANNEVANItem>().UILink(), 0.5f, typeof(CanvasPaintingLANNEVANSpeedSkill));
		this.Initialize(Localizer.DoStr("Paint Brush"), typeof(PaintBrushLANNEVANRecipe));

		this.ModsPreInitialize();
		// Registering the same instance with two tables makes the recipe craftable at either one.
		CraftingComponent.AddRecipe(typeof(CarpentryTableObject), this);
		CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
		this.ModsPostInitialize();
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

public partial class PaintBrushLANNEVANItem : Item
{
    public PaintBrushLANNEVANItem()
	{
		
		this.ModsPostInitialize();
	}
    partial void ModsPostInitialize();
}

}
