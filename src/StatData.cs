/*
 * Holds the rule data for character generation: a static registry for each kind (skills, feats,
 * races, classes, enhancements), filled through each type's Add and searched by exact,
 * case-sensitive name, plus two value arrays for a character, StatData and SkillValues. Stat names
 * come from a text file through StatData.InitNames, and each name's position is the index of its
 * value in every StatData, so InitNames has to run before any StatData is built. SkillValues
 * indexes by a snapshot of the skill registry taken when the first one is built, so every skill
 * should be added before that. Each data type parses one ';'-separated line through Read, with its
 * own ReadFields picking the fields apart. Feat names in race and class lines become FeatData
 * while reading, and skill class names are matched to classes later by
 * SkillData.ResolveClassNames.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CharGen
{
    public class StatData
    {
        /// <summary>
        /// Sizes the value array from the number of names loaded so far. Built before InitNames, it
        /// has no slots, and every lookup then returns 0.
        /// </summary>
        public StatData()
        {
            m_statValues = new float[s_statNames.Count];
            Zero();
        }

        /// <summary>
        /// Each line is trimmed, and blank lines and lines starting with '#' are skipped. The
        /// remaining names keep file order, which fixes the index of each stat in every StatData.
        /// </summary>
        public static void InitNames(String filename)
        {
            // Only the first call loads names; later calls with another file are ignored.
            if (s_statNames.Count == 0)
            {
                using (StreamReader Source = new StreamReader(filename))
                {
                    String word = Source.ReadLine();
                    while (word != null)
                    {
                        word = word.Trim();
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
        }

        /// <summary>
        /// Returns the shared list itself, not a copy, so a caller that changes it changes the
        /// names seen by every StatData lookup.
        /// </summary>
        public static List<String> GetStatNames()
        {
            return s_statNames;
        }

        /// <summary>
        /// Copies slot by slot over this object's length. Both objects are sized from the same name
        /// list, so each index is the same stat on both sides.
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
        /// Searches the names in order and compares them case-sensitively, so the first match wins.
        /// An unknown name gives 0 rather than an error.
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
        /// An unknown name is ignored without error. With duplicate names only the first matching
        /// slot is set.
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
        /// Adds the other object's values slot by slot, which is how FeatData.AdjustStats puts a
        /// feat's stat modifiers onto a character.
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

        /// <summary>
        /// The stat value is halved, truncated toward zero, then lowered by 5. For example 15 gives
        /// 7.5, then 7, then 2; 8 gives -1; 9 gives 4.5, then 4, then -1; 0 gives -5.
        /// </summary>
        public int GetStatMod(string name)
        {
            return (int)(GetStatValue(name) / 2) - 5;
        }

        // Cheap and dirty, but should work
        static List<String> s_statNames = new List<String>();

        /// <summary>
        /// One value for each stat, at the same index as its name in s_statNames.
        /// </summary>
        float[] m_statValues;
    }

    public class SkillData : BaseData
    {
        /// <summary>
        /// Enum.Parse accepts either the name or the number, so "Strict" and "2" give the same
        /// value. Any other text throws.
        /// </summary>
        public enum Investment
        {
            Strict = 2,
            Yes = 1,
            No = 0
        }

        public Investment m_investment;
        public String m_statName;
        public List<String> m_skilledClassNames;
        /// <summary>
        /// Filled only by ResolveClassNames. Until then it is empty, and GetIncrement returns 0.5
        /// for every class.
        /// </summary>
        public readonly List<ClassData> m_skilledClasses = new List<ClassData>();

        /// <summary>
        /// Reads "Name;Stat;Investment;Class, Class".
        /// </summary>
        public SkillData(String line)
        {
            Read(line, 4);
        }

        protected override void ReadFields(String[] fields)
        {
            m_statName = ReadStatName(fields[1]);
            m_investment = (Investment)Enum.Parse(typeof(Investment), fields[2]);
            m_skilledClassNames = ReadList(fields[3]);
        }

        /// <summary>
        /// Must run after both skills and classes are added, since it turns each skill's class
        /// names into ClassData objects.
        /// </summary>
        public static void ResolveClassNames()
        {
            int i, i2;

            for (i = 0; i < s_skills.Count; ++i)
            {
                for (i2 = 0; i2 < s_skills[i].m_skilledClassNames.Count; ++i2)
                {
                    // A name that matches no registered class is dropped without error.
                    ClassData skilledClass = ClassData.FindClassData(s_skills[i].m_skilledClassNames[i2]);
                    if (skilledClass != null)
                    {
                        s_skills[i].m_skilledClasses.Add(skilledClass);
                    }
                }

                // Clearing the names means a second call finds nothing to look up, so it adds no
                // duplicates.
                s_skills[i].m_skilledClassNames.Clear();
            }
        }

        /// <summary>
        /// Keeps s_skills and s_skillNames in step: one name for each skill, in the same order.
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
        /// Returns 1.0 when the class is one of this skill's skilled classes and 0.5 otherwise. An
        /// unknown class name finds null, which the list never holds, so it also gets 0.5.
        /// </summary>
        public float GetIncrement(String className)
        {
            ClassData classData = ClassData.FindClassData(className);
            return m_skilledClasses.Contains(classData) ? 1.0f : 0.5f;
        }

        static List<SkillData> s_skills = new List<SkillData>();
        static List<String> s_skillNames = new List<String>();
    }

    public class SkillValues
    {
        public SkillValues()
        {
            // Only the first SkillValues copies the registry. Every later instance shares that
            // snapshot, so a skill added afterwards has no index in GetValue or SetValue.
            if (s_skills == null)
            {
                s_skills = new List<SkillData>();
                s_skills.AddRange(SkillData.GetAllSkills());
            }

            // The length follows the registry's current count, while the indexes come from the
            // snapshot.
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

            // -999 marks a skill that is not in the snapshot, so the caller can tell it from a
            // real 0.
            return -999.0f;
        }

        public void SetValue(SkillData skill, float value)
        {
            int index = s_skills.IndexOf(skill);

            // A skill that is not in the snapshot is ignored without error.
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

        public void AddSkillValues(SkillValues values)
        {
            int i = 0, count = m_values.Length;

            for (; i < count; ++i)
            {
                m_values[i] += values.m_values[i];
            }
        }

        /// <summary>
        /// Sums every slot. For example, values 2, 0.5 and 1 give a total of 3.5.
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

        /// <summary>
        /// Reads "Name;Flags;Prerequisites;Stat mods;Skill mods;Effects;Description"; the
        /// description keeps any further ';'.
        /// </summary>
        public FeatData(String line)
        {
            Read(line, 7);
        }

        protected override void ReadFields(String[] fields)
        {
            // Each flag word sets one boolean. An unknown word throws FormatException, so the
            // whole line fails to load.
            foreach (String flag in ReadWords(fields[1], -1))
            {
                if (flag == "Ftr")
                    m_ftrFeat = true;
                else if (flag == "Meta")
                    m_metaFeat = true;
                else if (flag == "Hidden")
                    m_hidden = true;
                else if (flag == "NotListed")
                    m_notListed = true;
                else
                    throw new FormatException("Unknown flag: '" + flag + "'");
            }
            m_prereqs.AddRange(ReadList(fields[2]));
            m_statMods = ReadStatMods(fields[3]);
            m_skillMods = ReadSkillMods(fields[4]);
            m_effects = ReadWords(fields[5], -1);
            m_desc = fields[6];
        }

        public static void Add(FeatData data)
        {
            s_feats.Add(data);
        }

        /// <summary>
        /// Returns null when no feat has this exact, case-sensitive name. With duplicate names the
        /// first added wins.
        /// </summary>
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
        /// Adds this feat's stat modifiers onto the given stats. The stats object is changed in
        /// place.
        /// </summary>
        public void AdjustStats(StatData stats, int levelNum)
        {
            stats.AddStats(m_statMods);
        }
        
        /// <summary>
        /// Adds this feat's skill modifiers slot by slot onto the given skill values.
        /// </summary>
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

        /// <summary>
        /// Reads "Name;STR DEX CON INT WIS CHA modifiers;Bonus skill points;Feat, Feat".
        /// </summary>
        public RaceData(String line)
        {
            Read(line, 4);
        }

        protected override void ReadFields(String[] fields)
        {
            // The six stat modifiers, in the order given in the summary.
            m_statMods = ReadInts(fields[1], 6);
            m_bonusSkillPts = Convert.ToInt32(fields[2]);
            // ReadFeats returns FeatData objects, so the feats named here need to be added before
            // race lines are read.
            m_feats.AddRange(ReadFeats(fields[3]));
        }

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
        /// Builds a new array in registration order each call, so a caller that changes it leaves
        /// the registry untouched.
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

        // One entry a class level, up to the level cap of ten that Manager.AddLevel keeps.
        const int ClassLevels = 10;

        /// <summary>
        /// Reads "Name;Hit points per level;Skill points per level;BaB per level;Fort start mult;
        /// Rflx start mult;Will start mult;Spell stat;Spell points by class level;Spell levels;
        /// Feats by class level", the last as ten '|' separated groups of feat names.
        /// </summary>
        public ClassData(String line)
        {
            Read(line, 11);
        }

        protected override void ReadFields(String[] fields)
        {
            m_healthPerLvl = Convert.ToInt32(fields[1]);
            m_skillPerLvl = Convert.ToInt32(fields[2]);
            m_babMult = ReadFloat(fields[3]);
            // Each save field holds two words: a start value, then a multiplier.
            String[] save = ReadWords(fields[4], 2);
            m_fortStart = ReadFloat(save[0]);
            m_fortMult = ReadFloat(save[1]);
            save = ReadWords(fields[5], 2);
            m_rflxStart = ReadFloat(save[0]);
            m_rflxMult = ReadFloat(save[1]);
            save = ReadWords(fields[6], 2);
            m_willStart = ReadFloat(save[0]);
            m_willMult = ReadFloat(save[1]);
            // "NUL" marks a class without a spell stat; LevelInfo tests for it by name.
            m_spellPtsMod = fields[7].Equals("NUL") ? fields[7] : ReadStatName(fields[7]);
            m_spellPts = ReadInts(fields[8], ClassLevels);
            m_spellLvlPoint = ReadInts(fields[9], 9);
            String[] groups = fields[10].Split('|');
            if (groups.Length != ClassLevels)
                throw new FormatException("Expected " + ClassLevels + " feat groups: '" + fields[10] + "'");
            // One feat list for each class level, in the order of the '|' groups. An empty group
            // gives the feats of that one level.
            m_feats = new List<FeatData>[ClassLevels];
            for (int i = 0; i < ClassLevels; ++i)
                m_feats[i] = ReadFeats(groups[i]);
        }

        public static void Add(ClassData data)
        {
            s_classes.Add(data);
        }

        /// <summary>
        /// Returns null when no class matches. SkillData.GetIncrement and ResolveClassNames both
        /// depend on that null.
        /// </summary>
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
        /// Builds a new array in registration order, so a caller that changes it leaves the
        /// registry untouched.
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

        /// <summary>
        /// Reads "Name;Race;Race level;Class;Class level;Replaces;Stat mods;Skill mods;Description";
        /// an empty Race or Class allows any.
        /// </summary>
        public EnhancementData(String line)
        {
            Read(line, 9);
        }

        protected override void ReadFields(String[] fields)
        {
            // An empty field leaves m_race null. A named race is looked up while reading, so races
            // must be added before enhancement lines are read.
            if (fields[1].Length != 0)
                m_race = Find(RaceData.FindRaceData(fields[1]), fields[1]);
            m_raceLvl = Convert.ToInt32(fields[2]);
            if (fields[3].Length != 0)
                m_class = Find(ClassData.FindClassData(fields[3]), fields[3]);
            m_classLvl = Convert.ToInt32(fields[4]);
            m_replaces.AddRange(ReadList(fields[5]));
            // Stat and skill modifiers are kept private here; callers only see the name, limits,
            // replacements and description.
            m_statMods = ReadStatMods(fields[6]);
            m_skillMods = ReadSkillMods(fields[7]);
            m_desc = fields[8];
        }

        public static void Add(EnhancementData data)
        {
            s_enhancements.Add(data);
        }

        public static EnhancementData FindEnhancementData(String name)
        {
            int i = 0;

            EnhancementData Enhancement = null;

            for (; i < s_enhancements.Count; ++i)
            {
                if (s_enhancements[i].m_name.Equals(name))
                {
                    Enhancement = s_enhancements[i];
                    break;
                }
            }

            return Enhancement;
        }

        public static List<EnhancementData> GetAllEnhancements()
        {
            return s_enhancements;
        }

        /// <summary>
        /// First checks the explicit list of names this enhancement replaces. If none match, it
        /// falls back to comparing the two names without their last word.
        /// </summary>
        public bool IsReplacementFor(EnhancementData data)
        {
            if (m_replaces.Count != 0)
            {
                String replace = data.m_name;

                if (m_replaces.Contains(replace))
                    return true;
            }

            String name = data.m_name;
            // Takes everything before the last space, so "Name 2" and "Name 3" count as the same
            // enhancement line. A name with no space is kept whole, for either enhancement.
            String strippedName1 = name.LastIndexOf(' ') < 0 ? name : name.Substring(0, name.LastIndexOf(' '));

            name = m_name;
            String strippedName2 = name.LastIndexOf(' ') < 0 ? name : name.Substring(0, name.LastIndexOf(' '));

            // For "Toughness 2" and "Toughness 3", both sides become "Toughness" and the result is
            // true. "Toughness" against "Toughness 2" is also true. An enhancement always counts
            // as a replacement for itself.
            return strippedName1.Equals(strippedName2);
        }

        static List<EnhancementData> s_enhancements = new List<EnhancementData>();
    }
}
