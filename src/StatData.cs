using System;
using System.Collections.Generic;
using System.IO;

namespace CharGen
{
    public class StatData
    {
        public StatData()
        {
            // The array size follows the name list as it stands now. InitNames must run before any
            // StatData is built, or every instance has zero slots and all lookups return 0.
            m_statValues = new float[s_statNames.Count];
            Zero();
        }

        public static void InitNames(String filename)
        {
            // Only the first call loads names; later calls with another file are ignored. The
            // reader is never disposed, so the file handle stays open until finalization.
            if (s_statNames.Count == 0)
            {
                StreamReader Source = new StreamReader(filename);

                String word = Source.ReadLine();
                while (word != null)
                {
                    word = word.Trim();
                    // Blank lines and lines starting with '#' are skipped. The order of the
                    // remaining lines fixes each stat's slot index.
                    if (word.Length == 0 || word[0] == '#')
                    {
                        word = Source.ReadLine();
                        continue;
                    }
                    s_statNames.Add(word);
                    word = Source.ReadLine();
                }
            }
        }

        public static List<String> GetStatNames()
        {
            return s_statNames;
        }

        /// <summary>
        /// Copies element by element by index. Both objects must have been built against the same
        /// name list, or the copy can throw or leave slots unset.
        /// </summary>
        public void CopyValuesFrom(StatData copyData)
        {
            int i = 0, count = m_statValues.Length;
            float[] copyValues = copyData.m_statValues;
            
            for (; i < count; ++i)
            {
                m_statValues[i] = copyValues[i];
            }
        }

        public void Zero()
        {
            int i = 0, count = m_statValues.Length;

            for (; i < count; ++i)
            {
                m_statValues[i] = 0.0f;
            }
        }

        /// <summary>
        /// Linear search that matches names exactly and is case-sensitive. An unknown name reads as
        /// 0, so GetStatMod gives -5 for it.
        /// </summary>
        public float GetStatValue(String name)
        {
            int i = 0, count = s_statNames.Count;

            for (; i < count; ++i)
            {
                if (s_statNames[i].Equals(name))
                    return m_statValues[i];
            }
            
            return 0.0f;
        }

        /// <summary>
        /// Unknown names are silently ignored. With duplicate names in the file, only the first
        /// slot is ever read or written.
        /// </summary>
        public void SetStatValue(String name, float value)
        {
            int i = 0, count = s_statNames.Count;

            for (; i < count; ++i)
            {
                if (s_statNames[i].Equals(name))
                {
                    m_statValues[i] = value;
                    break;
                }
            }
        }

        /// <summary>
        /// Adds element-wise by index, so it has the same same-size requirement as CopyValuesFrom.
        /// </summary>
        public void AddStats(StatData stats)
        {
            int i = 0;
            int count = m_statValues.Length;

            float[] addStats = stats.m_statValues;

            for (; i < count; ++i)
            {
                m_statValues[i] += addStats[i];
            }
        }

        public int GetStatMod(string name)
        {
            // Integer modifier from a stat value: 10 gives 0, 14 gives 2, 7 gives -2 (3.5
            // truncates to 3). The cast truncates toward zero, so 1 gives -5 rather than -5.5.
            return (int)(GetStatValue(name) / 2) - 5;
        }

        // Cheap and dirty, but should work
        static List<String> s_statNames = new List<String>();

        float[] m_statValues;
    }

    public class SkillData : BaseData
    {
        public enum Investment
        {
            Strict = 2,
            Yes = 1,
            No = 0
        }

        public Investment m_investment;
        public String m_statName;
        public List<String> m_skilledClassNames;
        public readonly List<ClassData> m_skilledClasses = new List<ClassData>();

        /// <summary>
        /// Turns class names into ClassData references, so it must run after every class has been
        /// added. Names with no matching class are dropped without warning. The name lists are then
        /// cleared, so a second call adds nothing.
        /// </summary>
        public static void ResolveClassNames()
        {
            int i, i2;

            for (i = 0; i < s_skills.Count; ++i)
            {
                for (i2 = 0; i2 < s_skills[i].m_skilledClassNames.Count; ++i2)
                {
                    ClassData Temp = ClassData.FindClassData(s_skills[i].m_skilledClassNames[i2]);
                    if (Temp != null)
                    {
                        s_skills[i].m_skilledClasses.Add(Temp);
                    }
                }

                s_skills[i].m_skilledClassNames.Clear();
            }
        }

        /// <summary>
        /// The two lists grow together, so a skill's index in s_skills matches the index of its
        /// name in s_skillNames.
        /// </summary>
        public static void Add(SkillData data)
        {
            s_skills.Add(data);
            String name = data.m_name;
            s_skillNames.Add(name);
        }

        public static SkillData FindSkillData(String name)
        {
            int i;

            SkillData Skill = null;

            for (i = 0; i < s_skills.Count; ++i)
            {
                if (s_skills[i].m_name.Equals(name))
                {
                    Skill = s_skills[i];
                    break;
                }
            }

            return Skill;
        }

        public static List<SkillData> GetAllSkills()
        {
            return s_skills;
        }

        public static List<String> GetSkillNames()
        {
            return s_skillNames;
        }

        /// <summary>
        /// Classes that list this skill get 1 point per rank and all others get 0.5. An unknown
        /// className yields null, which is never in the list, so it gets 0.5.
        /// </summary>
        public float GetIncrement(String className)
        {
            ClassData ClassTypes = ClassData.FindClassData(className);
            return m_skilledClasses.Contains(ClassTypes) ? 1.0f : 0.5f;
        }

        static List<SkillData> s_skills = new List<SkillData>();
        static List<String> s_skillNames = new List<String>();
    }

    public class SkillValues
    {
        public SkillValues()
        {
            // The skill order is snapshotted at the first construction. Skills added after that
            // have no index, while m_values is still sized from the live list.
            if (s_skills == null)
            {
                s_skills = new List<SkillData>();
                s_skills.AddRange(SkillData.GetAllSkills());
            }

            // Array indices line up with the snapshot in s_skills. This holds only as long as no
            // skills are added after the first SkillValues exists.
            m_values = new float[SkillData.GetAllSkills().Count];

            for (int i = 0; i < m_values.Length; ++i)
            {
                m_values[i] = 0.0f;
            }
        }

        public void CopyValuesFrom(SkillValues values)
        {
            int i = 0, count = m_values.Length;
            float[] copyValues = values.m_values;

            for (; i < count; ++i)
            {
                m_values[i] = copyValues[i];
            }
        }

        public float GetValue(SkillData skill)
        {
            int index = s_skills.IndexOf(skill);

            if (index != -1)
                return m_values[index];

            // A sentinel for a skill that isn't in the snapshot. Callers have to check for it
            // before doing arithmetic with it.
            return -999.0f;
        }

        public void SetValue(SkillData skill, float value)
        {
            // A skill not in the snapshot is ignored without error.
            int index = s_skills.IndexOf(skill);

            if (index != -1)
            {
                m_values[index] = value;
            }
        }

        public void Zero()
        {
            int i = 0, count = m_values.Length;

            for (; i < count; ++i)
            {
                m_values[i] = 0.0f;
            }
        }

        /// <summary>
        /// Requires both instances to have the same length. A shorter argument throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void AddSkillValues(SkillValues values)
        {
            int i = 0, count = m_values.Length;

            for (; i < count; ++i)
            {
                m_values[i] += values.m_values[i];
            }
        }

        /// <summary>
        /// Adds up the points across all skills, which includes the half-point ranks bought for
        /// skills other classes are skilled in.
        /// </summary>
        public float GetTotalPoints()
        {
            float total = 0.0f;
            int i = 0, count = m_values.Length;

            for (; i < count; ++i)
            {
                total += m_values[i];
            }

            return total;
        }

        protected float[] m_values;
        static List<SkillData> s_skills;
    }

    public class FeatData : BaseData
    {
        public String m_desc;
        public StatData m_statMods;
        public SkillValues m_skillMods;
        public String[] m_effects;
        public readonly List<String> m_prereqs = new List<String>();
        public bool m_notListed = false;
        public bool m_hidden = false;
        public bool m_ftrFeat;
        public bool m_metaFeat;

        public static void Add(FeatData data)
        {
            s_feats.Add(data);
        }

        public static FeatData FindFeatData(String name)
        {
            int i;

            FeatData Feat = null;

            for (i = 0; i < s_feats.Count; ++i)
            {
                if (s_feats[i].m_name.Equals(name))
                {
                    Feat = s_feats[i];
                    break;
                }
            }

            return Feat;
        }

        public static List<FeatData> GetAllFeats()
        {
            return s_feats;
        }

        /// <summary>
        /// levelNum is not used. The full m_statMods set is added whatever the level, and it must
        /// not be null.
        /// </summary>
        public void AdjustStats(StatData stats, int levelNum)
        {
            stats.AddStats(m_statMods);
        }
        
        public void AdjustSkills(SkillValues skills)
        {
            skills.AddSkillValues(m_skillMods);
        }
        
        static List<FeatData> s_feats = new List<FeatData>();
    }

    public class RaceData : BaseData
    {
        public int[] m_statMods;
        public List<FeatData> m_feats = new List<FeatData>();
        public int m_bonusSkillPts = 0;

        public static void Add(RaceData data)
        {
            s_races.Add(data);
        }

        public static RaceData FindRaceData(String name)
        {
            int i;

            RaceData Race = null;

            for (i = 0; i < s_races.Count; ++i)
            {
                if (s_races[i].m_name.Equals(name))
                {
                    Race = s_races[i];
                    break;
                }
            }

            return Race;
        }

        /// <summary>
        /// Returns a fresh array in the order the races were added.
        /// </summary>
        public static String[] GetRaceNames()
        {
            int i = 0;

            String[] Races = new String[s_races.Count];

            while (i < s_races.Count)
            {
                Races[i] = s_races[i].m_name;
                ++i;
            }

            return Races;
        }

        static List<RaceData> s_races = new List<RaceData>();
    }

    public class ClassData : BaseData
    {
        public int m_healthPerLvl;
        public int m_skillPerLvl;
        public int[] m_spellPts;
        public String m_spellPtsMod;
        public int[] m_spellLvlPoint;
        public float m_babMult, m_fortStart, m_fortMult, m_rflxStart, m_rflxMult, m_willStart, m_willMult;
        public List<FeatData>[] m_feats;

        public static void Add(ClassData data)
        {
            s_classes.Add(data);
        }

        public static ClassData FindClassData(String name)
        {
            int i;

            ClassData Class = null;

            for (i = 0; i < s_classes.Count; ++i)
            {
                if (s_classes[i].m_name.Equals(name))
                {
                    Class = s_classes[i];
                    break;
                }
            }

            return Class;
        }

        /// <summary>
        /// Returns a fresh array in the order the classes were added.
        /// </summary>
        public static String[] GetClassNames()
        {
            int i = 0;

            String[] Classes = new String[s_classes.Count];

            while (i < s_classes.Count)
            {
                Classes[i] = s_classes[i].m_name;
                ++i;
            }

            return Classes;
        }

        static List<ClassData> s_classes = new List<ClassData>();
    }

    public class EnhancementData : BaseData
    {
        StatData m_statMods;
        SkillValues m_skillMods;
        public String m_desc;
        public readonly List<string> m_replaces = new List<string>();
        public RaceData m_race = null;
        public int m_raceLvl = 0;
        public ClassData m_class = null;
        public int m_classLvl = 0;

        public static void Add(EnhancementData data)
        {
            s_enhancements.Add(data);
        }

        public static EnhancementData FindEnhancementData(String name)
        {
            int i = 0;

            EnhancementData Temp = null;

            for (; i < s_enhancements.Count; ++i)
            {
                if (s_enhancements[i].m_name.Equals(name))
                {
                    Temp = s_enhancements[i];
                    break;
                }
            }

            return Temp;
        }

        public static List<EnhancementData> GetAllEnhancements()
        {
            return s_enhancements;
        }

        public bool IsReplacementFor(EnhancementData data)
        {
            // An explicit entry in m_replaces wins at once. When it doesn't match, the
            // shared-prefix name test below still decides.
            if (m_replaces.Count != 0)
            {
                String replace = data.m_name;

                if (m_replaces.Contains(replace))
                    return true;
            }

            String name = data.m_name;
            // Takes everything before the last space, so "Name 2" and "Name 3" count as the same
            // enhancement line. A name with no space makes LastIndexOf return -1 and Substring
            // throws, for either enhancement.
            String strippedName1 = name.Substring(0, name.LastIndexOf(' '));

            name = m_name;
            String strippedName2 = name.Substring(0, name.LastIndexOf(' '));

            return strippedName1.Equals(strippedName2);
        }

        static List<EnhancementData> s_enhancements = new List<EnhancementData>();
    }
}
