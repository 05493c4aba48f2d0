/*
 * Defines a placeable painting made of three parts: an art station recipe that combines a canvas,
 * brushes, paints and a skill scroll; the item that recipe yields; and the world object that item
 * places. The item and the object share one housing value through the item's static HousingVal.
 * The object hands that value to its housing component when it is initialized, so the tooltip and
 * the placed object report the same numbers. Each class exposes partial Mods hooks around its
 * setup.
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
[RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 4)]
public partial class TheEndCanvasLANNEVANRecipe : Recipe
{
	public TheEndCanvasLANNEVANRecipe()
	{
		this.Products = new CraftingElement[]
		{
			new CraftingElement<TheEndCanvasLANNEVANItem>(1)
		};
		// The canvas and the scroll are fixed single units, while the brushes and paints are base
		// 5 each, scaled by the efficiency skill. Each painting therefore uses up exactly one
		// empty canvas.
		this.Ingredients = new CraftingElement[]
		{
			new CraftingElement<EmptyCanvasLANNEVANItem>(1),
			new CraftingElement<PaintBrushLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<PalettePaintsLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 5, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
			new CraftingElement<IndustrySkillScroll>(1)
		};
		// The base time is thirty minutes, the same as the rock farm painting, and it is adjusted
		// by the speed skill.
		this.CraftMinutes = CreateCraftTimeValue(typeof(TheEndCanvasLANNEVANRecipe), Item.Get<TheEndCanvasLANNEVANItem>().UILink(), 30, typeof(CanvasPaintingLANNEVANSpeedSkill));
		this.Initialize(Localizer.DoStr("The End Canvas"), typeof(TheEndCanvasLANNEVANRecipe));

		this.ModsPreInitialize();
		CraftingComponent.AddRecipe(typeof(ArtStationLANNEVANObject), this);
		this.ModsPostInitialize();
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

[Serialized]
[Weight(500)]
public partial class TheEndCanvasLANNEVANItem : WorldObjectItem<TheEndCanvasLANNEVANObject>
{
	public override LocString DisplayName { get { return Localizer.DoStr("The End Canvas"); } }
	public override LocString DisplayDescription { get { return Localizer.DoStr("By some unknown artist."); } }
    static TheEndCanvasLANNEVANItem()
	{
		
	}
    
    [TooltipChildren] public HousingValue HousingTooltip { get { return HousingVal; } }
    /// <summary>
    /// Builds a new HousingValue on every read, so no caller can change a shared instance. The
    /// value gives 2 points in the General category, is grouped under Wall Painting for the room
    /// limit, and has a 0.6 diminishing return.
    /// </summary>
    [TooltipChildren] public static HousingValue HousingVal { get { return new HousingValue()
    {
        Category = "General",
        Val = 2,
        TypeForRoomLimit = "Wall Painting",
        DiminishingReturnPercent = 0.6f,
    }; } }
    public TheEndCanvasLANNEVANItem()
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
public partial class TheEndCanvasLANNEVANObject : WorldObject
{
	public override LocString DisplayName { get { return Localizer.DoStr("The End Canvas"); } }
    protected override void Initialize()
    {
        this.ModsPreInitialize();
        // Gives the object's minimap entry the Housing category before the housing component
        // receives its value.
        GetComponent<MinimapComponent>().Initialize("Housing");
        GetComponent<HousingComponent>().Set(TheEndCanvasLANNEVANItem.HousingVal);
        this.ModsPostInitialize();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
    public TheEndCanvasLANNEVANObject()
	{
		
		this.ModsPostInitialize();
		
	}
    partial void ModsPreInitialize();
    partial void ModsPostInitialize();
}

}
