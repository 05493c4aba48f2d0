/*
 * Defines the empty canvas item and the art station recipe that makes one, which the painting
 * recipes later consume as a single fixed unit. The recipe constructor sets products, ingredients
 * and craft time, names itself, and then registers with the station between two partial hooks.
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
[RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 2)]
public partial class EmptyCanvasLANNEVANRecipe : Recipe
{
	public EmptyCanvasLANNEVANRecipe()
	{
		this.Products = new CraftingElement[]
		{
			new CraftingElement<EmptyCanvasLANNEVANItem>(1)
		};
		// Board and cloth amounts of 4 and 6 are base values, scaled by the efficiency skill
		// through its multiplicative strategy.
		this.Ingredients = new CraftingElement[]
		{
			new CraftingElement<BoardItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 4, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<ClothItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 6, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy)
		};
		this.CraftMinutes = CreateCraftTimeValue(typeof(EmptyCanvasLANNEVANRecipe), Item.Get<EmptyCanvasLANNEVANItem>().UILink(), 2, typeof(CanvasPaintingLANNEVANSpeedSkill));
		this.Initialize(Localizer.DoStr("Empty Canvas"), typeof(EmptyCanvasLANNEVANRecipe));

		// Runs after Initialize but before AddRecipe, so a partial implementation can still change
		// the recipe before the station holds it.
		this.ModsPreInitialize();
		CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
		this.ModsPostInitialize();
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

public partial class EmptyCanvasLANNEVANItem : Item
{
    public EmptyCanvasLANNEVANItem()
	{
		
		this.ModsPostInitialize();
	}
    partial void ModsPostInitialize();
}

}
