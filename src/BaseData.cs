using System;
using System.Collections.Generic;

namespace CharGen
{
    /// <summary>
    /// Common base of the entries read from the .data files. Each derived class is built from one
    /// line whose fields are separated by ';'; lists inside a field are separated by ','.
    /// </summary>
    public abstract class BaseData
    {
        public String m_name;
        bool m_valid;

        public String GetName()
        {
            return m_name;
        }

        /// <summary>
        /// False when the line this entry was read from did not fit its format; LoadDataFiles
        /// drops such entries.
        /// </summary>
        public bool IsValid()
        {
            return m_valid;
        }

        /// <summary>
        /// Splits the line into exactly fieldCount trimmed fields (the last one keeps any further
        /// ';') and hands them to ReadFields. A wrong field count, a number that does not parse or
        /// a name that is not known leaves the entry invalid.
        /// </summary>
        protected void Read(String line, int fieldCount)
        {
            String[] fields = line.Split(new char[] { ';' }, fieldCount);
            if (fields.Length != fieldCount)
                return;

            for (int i = 0; i < fields.Length; ++i)
                fields[i] = fields[i].Trim();

            try
            {
                m_name = fields[0];
                ReadFields(fields);
                m_valid = (m_name.Length != 0);
            }
            catch (FormatException)
            {
                m_valid = false;
            }
            catch (OverflowException)
            {
                m_valid = false;
            }
            catch (ArgumentException)
            {
                // Enum.Parse refuses an unknown name this way
                m_valid = false;
            }
        }

        /// <summary>
        /// Fills the derived class's fields; fields[0] is the name, already stored in m_name.
        /// Throws FormatException for a field that does not fit.
        /// </summary>
        protected abstract void ReadFields(String[] fields);

        /// <summary>
        /// A ',' separated list of names, trimmed, empty items dropped.
        /// </summary>
        protected static List<String> ReadList(String field)
        {
            List<String> items = new List<String>();
            foreach (String item in field.Split(','))
            {
                if (item.Trim().Length != 0)
                    items.Add(item.Trim());
            }
            return items;
        }

        /// <summary>
        /// Words separated by spaces or ','; with count 0 or more there must be exactly that many.
        /// </summary>
        protected static String[] ReadWords(String field, int count)
        {
            String[] words = field.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (count >= 0 && words.Length != count)
                throw new FormatException("Expected " + count + " values: '" + field + "'");
            return words;
        }

        protected static int[] ReadInts(String field, int count)
        {
            return Array.ConvertAll(ReadWords(field, count), Convert.ToInt32);
        }

        protected static float ReadFloat(String word)
        {
            return Convert.ToSingle(word, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "Name value" items, split at the last space as LevelInfo.LoadLevel splits its skill
        /// lines, so a name may hold spaces.
        /// </summary>
        protected static void ReadMods(String field, Action<String, float> apply)
        {
            foreach (String item in ReadList(field))
            {
                int space = item.LastIndexOf(' ');
                if (space < 0)
                    throw new FormatException("Expected 'name value': '" + item + "'");
                apply(item.Substring(0, space).Trim(), ReadFloat(item.Substring(space + 1)));
            }
        }

        /// <summary>
        /// Returns name, or throws when stats.data does not hold it.
        /// </summary>
        protected static String ReadStatName(String name)
        {
            if (!StatData.GetStatNames().Contains(name))
                throw new FormatException("Unknown stat: '" + name + "'");
            return name;
        }

        protected static StatData ReadStatMods(String field)
        {
            StatData mods = new StatData();
            ReadMods(field, delegate(String name, float value)
            {
                mods.SetStatValue(ReadStatName(name), value);
            });
            return mods;
        }

        protected static SkillValues ReadSkillMods(String field)
        {
            SkillValues mods = new SkillValues();
            ReadMods(field, delegate(String name, float value)
            {
                mods.SetValue(Find(SkillData.FindSkillData(name), name), value);
            });
            return mods;
        }

        /// <summary>
        /// Returns found, or throws when the name it was looked up by is not known.
        /// </summary>
        protected static T Find<T>(T found, String name) where T : BaseData
        {
            if (found == null)
                throw new FormatException("Unknown " + typeof(T).Name + ": '" + name + "'");
            return found;
        }

        protected static List<FeatData> ReadFeats(String field)
        {
            List<FeatData> feats = new List<FeatData>();
            foreach (String name in ReadList(field))
                feats.Add(Find(FeatData.FindFeatData(name), name));
            return feats;
        }
    }
}
