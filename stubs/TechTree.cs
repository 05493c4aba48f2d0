// Stand-in for the game's own content that the mod uses: plain items, skills and tables with display
// names. The stand-in cannot know the game's numbers, so Research Efficiency keeps a factor of 1.
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;

namespace Eco.Mods.TechTree
{
    public class LogItem : Item { public override LocString DisplayName => Localizer.DoStr("Log"); }
    public class ClothItem : Item { public override LocString DisplayName => Localizer.DoStr("Cloth"); }
    public class BoardItem : Item { public override LocString DisplayName => Localizer.DoStr("Board"); }
    public class PaperItem : Item { public override LocString DisplayName => Localizer.DoStr("Paper"); }
    public class FurPeltItem : Item { public override LocString DisplayName => Localizer.DoStr("Fur Pelt"); }
    public class OilItem : Item { public override LocString DisplayName => Localizer.DoStr("Oil"); }
    public class HuckleberrySeedItem : Item { public override LocString DisplayName => Localizer.DoStr("Huckleberry Seed"); }
    public class BeetSeedItem : Item { public override LocString DisplayName => Localizer.DoStr("Beet Seed"); }
    public class CornSeedItem : Item { public override LocString DisplayName => Localizer.DoStr("Corn Seed"); }
    public class StoneItem : Item { public override LocString DisplayName => Localizer.DoStr("Stone"); }

    public class BasicEngineeringSkillScroll : Item { public override LocString DisplayName => Localizer.DoStr("Basic Engineering Skill Scroll"); }
    public class MechanicsSkillScroll : Item { public override LocString DisplayName => Localizer.DoStr("Mechanics Skill Scroll"); }
    public class ElectronicsSkillScroll : Item { public override LocString DisplayName => Localizer.DoStr("Electronics Skill Scroll"); }
    public class IndustrySkillScroll : Item { public override LocString DisplayName => Localizer.DoStr("Industry Skill Scroll"); }

    public class TailoringSkill : Skill { public override LocString DisplayName => Localizer.DoStr("Tailoring"); }

    public class ResearchEfficiencySkill : Skill
    {
        public static ModificationStrategy MultiplicativeStrategy = new MultiplicativeStrategy(new float[] { 1, 1, 1, 1, 1, 1 });
        public override LocString DisplayName => Localizer.DoStr("Research Efficiency");
    }

    public class ResearchTableObject : WorldObject { public override LocString DisplayName => Localizer.DoStr("Research Table"); }
    public class CarpentryTableObject : WorldObject { public override LocString DisplayName => Localizer.DoStr("Carpentry Table"); }
}
