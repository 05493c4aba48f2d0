/*
 * Defines a placeable painting made of three parts: an art station recipe, the item it yields and
 * the world object that item places. It needs only level 1 of the painting skill, and it takes 20
 * stone where the end canvas takes a skill scroll. The item's static HousingVal is the single
 * source of housing numbers for both the item tooltip and the placed object's housing component.
 */
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Shared.Localization;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Shared.Math;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Property;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.Simulation.Types;
using Eco.Gameplay.Components.Auth;
using Eco.Shared;
using Eco.Gameplay.Utils;

namespace LANNEVAN.Artisty
{
[RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 1)]
public partial class TinyRockFarmCanvasLANNEVANRecipe : Recipe
{
	public TinyRockFarmCanvasLANNEVANRecipe()
	{
		this.Products = new CraftingElement[]
		{
			new CraftingElement<TinyRockFarmCanvasLANNEVANItem>(1)
		};
		// The 20 stone is a fixed amount that the efficiency skill does not scale, while the base
		// 5 brushes and 5 paints are scaled. At base amounts, one craft draws on one empty canvas,
		// three brush crafts and five paint crafts.
		this.Ingredients = new CraftingElement[]
		{
			new CraftingElement<EmptyCanvasLANNEVANItem>(1),
			new CraftingElement<PaintBrushLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<PalettePaintsLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<StoneItem>(20)
		};
		this.CraftMinutes = CreateCraftTimeValue(typeof(TinyRockFarmCanvasLANNEVANRecipe), Item.Get<TinyRockFarmCanvasLANNEVANItem>().UILink(), 30, typeof(CanvasPaintingLANNEVANSpeedSkill));
		this.Initialize(Localizer.DoStr("Tiny Rock Farm Canvas"), typeof(TinyRockFarmCanvasLANNEVANRecipe));

		this.ModsPreInitialize();
		CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
		this.ModsPostInitialize();
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

[Serialized]
[Weight(500)]
public partial class TinyRockFarmCanvasLANNEVANItem : WorldObjectItem<TinyRockFarmCanvasLANNEVANObject>
{
	public override LocString DisplayName { get { return Localizer.DoStr("Tiny Rock Farm Canvas"); } }
	public override LocString DisplayDescription { get { return Localizer.DoStr("By some unknown artist."); } }
    static TinyRockFarmCanvasLANNEVANItem()
	{
		
	}
    
    [TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }
    /// <summary>
    /// Builds a fresh HousingValue on every read: 2 General points, counted as a Wall Painting for
    /// the room limit, with a 0.6 diminishing return. These values match the end canvas, so both
    /// paintings count under the same room-limit type.
    /// </summary>
    [TooltipChildren] public static HousingValue HousingVal { get { return new HousingValue()
    {
        Category = "General",
        Val = 2,
        TypeForRoomLimit = "Wall Painting",
        DiminishingReturnPercent = 0.6f,
    }; } }
    public TinyRockFarmCanvasLANNEVANItem()
	{
		
		this.ModsPostInitialize();
	}
    partial void ModsPostInitialize();
}

[Serialized]
[RequireComponent(typeof(AttachmentComponent))]
[RequireComponent(typeof(PropertyAuthComponent))]
[RequireComponent(typeof(MinimapComponent))]
[RequireComponent(typeof(HousingComponent))]
public partial class TinyRockFarmCanvasLANNEVANObject : WorldObject
{
	public override LocString DisplayName { get { return Localizer.DoStr("Tiny Rock Farm Canvas"); } }
    protected override void Initialize()
    {
        this.ModsPreInitialize();
        // Sets the minimap category first, then copies the item's housing value into the housing
        // component, so the placed object's value matches the tooltip.
        GetComponent<MinimapComponent>().Initialize("Housing");
        GetComponent<HousingComponent>().Set(TinyRockFarmCanvasLANNEVANItem.HousingVal);
        this.ModsPostInitialize();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
    public TinyRockFarmCanvasLANNEVANObject()
	{
		
		this.ModsPostInitialize();
		
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

}
