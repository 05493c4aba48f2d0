/*
 * Defines the Art Station, the crafting table on which the canvas recipes in the other files are
 * registered. It also defines the item that places the station and the recipe that builds it at a
 * carpentry table. The object's required components give it ownership, a minimap marker, crafting
 * and room checks, and its static constructor declares the blocks it fills. The recipe scales its
 * ingredients by Canvas Painting Efficiency and its craft time by Canvas Painting Speed. It also
 * registers that time as a displayed skill benefit.
 */
using Eco.Gameplay;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Objects;

using Eco.Shared.Networking;
using Eco.Shared.Services;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.SharedTypes;
using Eco.Shared.Localization;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.Core.Utils;

using Eco.Core.Items;

using Eco.Mods.TechTree;
using System.Collections.Generic;

namespace LANNEVAN.Artisty
{
    /// <summary>
    /// The room attributes require the station to sit inside a room with a volume of 5*5 = 25.
    /// SolidGroundComponent ties its placement to solid ground.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(CraftingComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    [RequireComponent(typeof(RoomRequirementsComponent))]
    [RequireRoomContainment]
    [RequireRoomVolume(5*5)]
    public class ArtStationLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Art Station"); } }
        /// <summary>
        /// Runs once for the type. The four offsets fill the origin block and the block above it,
        /// plus the two blocks at x-1. This makes the station two blocks wide, two tall and one
        /// deep.
        /// </summary>
        static ArtStationLANNEVANObject()
        {
            WorldObject.AddOccupancy<ArtStationLANNEVANObject>(new List<BlockOccupancy>(0)
            {
                new BlockOccupancy(new Vector3i(0,0,0)),
                new BlockOccupancy(new Vector3i(0,1,0)),
                new BlockOccupancy(new Vector3i(-1,0,0)),
                new BlockOccupancy(new Vector3i(-1,1,0))
            });
        }

        protected override void Initialize()
        {
            // Lists the station under the Crafting category on the minimap.
            this.GetComponent<MinimapComponent>().Initialize("Crafting");
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
   
    [Serialized]
    public class ArtStationLANNEVANItem : WorldObjectItem<ArtStationLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Art Station"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("For creative snowflakes."); } }

        static ArtStationLANNEVANItem()
        {

        }

    }

    /// <summary>
    /// Needs Canvas Painting at level 1 or higher, and is offered only at a carpentry table.
    /// </summary>
    [RequiresSkill(typeof(CanvasPaintingLANNEVANSkill), 1)]
    public class ArtStationLANNEVANRecipe : Recipe
    {
        public ArtStationLANNEVANRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<ArtStationLANNEVANItem>(1) };
            // At Efficiency level 0 this costs 20 of each ingredient. At level 3 the 0.5 factor
            // halves that to 10. Because brushes are an ingredient, they must be on hand before
            // the station can be built.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<LogItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<ClothItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<PaintBrushLANNEVANItem>(typeof(CanvasPaintingLANNEVANEfficiencySkill), 20, CanvasPaintingLANNEVANEfficiencySkill.MultiplicativeStrategy)
            };

            // Base craft time of 5 minutes, multiplied by the Speed skill's factor. Level 1 gives
            // 4 minutes and level 3 gives 2.5.
            var value = new SkillModifiedValue(5, CanvasPaintingLANNEVANSpeedSkill.MultiplicativeStrategy, typeof(CanvasPaintingLANNEVANSpeedSkill), Localizer.DoStr("craft time"));
            // Both registrations use the item's UI link, so the time benefit is listed against
            // both the recipe and the item.
            SkillModifiedValueManager.AddBenefitForObject(typeof(ArtStationLANNEVANRecipe), Item.Get<ArtStationLANNEVANItem>().UILink(), value);
            SkillModifiedValueManager.AddSkillBenefit(Item.Get<ArtStationLANNEVANItem>().UILink(), value);
            // The same SkillModifiedValue is both listed as a benefit and used as the real craft
            // time, so the shown figure matches the applied one.
            this.CraftMinutes = value;
            this.Initialize(Localizer.DoStr("Art Station"), typeof(ArtStationLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(CarpentryTableObject), this);
        }
    }
}
