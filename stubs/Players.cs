// Stand-in for the game server's API (skills and players): not the server, only what the mod calls
// and what the host needs to read what the mod did.
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;

namespace Eco.Gameplay.Skills
{
    public abstract class Skill
    {
        public int Level { get; set; }
        public virtual LocString DisplayName => Localizer.DoStr(GetType().Name);
        public virtual LocString DisplayDescription => Localizer.DoStr("");
        public virtual int RequiredPoint => 0;
        public virtual int PrevRequiredPoint => 0;
        public virtual int MaxLevel => 0;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequiresSkillAttribute : Attribute
    {
        public RequiresSkillAttribute(Type skillType, int level)
        {
            SkillType = skillType;
            Level = level;
        }

        public Type SkillType { get; }
        public int Level { get; }
    }

    public abstract class SkillBook<TSkill, TScroll> : Item where TSkill : Skill where TScroll : Item { }

    public abstract class SkillScroll<TSkill, TBook> : Item where TSkill : Skill where TBook : Item { }
}

namespace Eco.Gameplay.Players
{
    public class User
    {
        public User(string name) => Name = name;
        public string Name { get; }
        public Skillset Skillset { get; } = new();
    }

    public class Skillset
    {
        public List<Skill> Skills { get; } = new();

        public bool HasSkill(Type skillType) => Skills.Any(s => s.GetType() == skillType);

        /// <summary>Adds the skill at level 1 to the skills the user holds.</summary>
        public void LearnSkill(Type skillType)
        {
            var skill = (Skill)Activator.CreateInstance(skillType);
            skill.Level = 1;
            Skills.Add(skill);
        }
    }

    public static class UserManager
    {
        public static readonly List<Action<User>> OnUserLoggedIn = new();

        /// <summary>Logs the user in: runs every handler added.</summary>
        public static void LogIn(User user)
        {
            foreach (var handler in OnUserLoggedIn.ToArray())
                handler(user);
        }
    }
}
