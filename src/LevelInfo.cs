using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CharGen
{
    public partial class LevelInfo
    {
        protected class FeatSlot
        {
            public FeatSlot() { m_exists = false; m_filled = false; }
            public void CopyFrom(FeatSlot feat)
            {
                m_exists = feat.m_exists;
                m_filled = feat.m_filled;
                m_feat = feat.m_feat;
            }

            public bool m_exists;
            public bool m_filled;
            public FeatData m_feat;
        }

        public LevelInfo()
        {
            m_anyFeatSlots = new List<FeatSlot>();
            m_chosenEnhance = new List<EnhancementData>();
            // Four enhancements per level; GetListViewItem, UpdateEnhancementsTab and LoadLevel
            // all measure against this cap.
            m_maxChosenEnhance = 4;

            m_levelNum = 1;
            m_spinControlsCapped = false;
            m_skillPointsSpent = 0;
            m_stats = new StatData();
            m_totalSkillIncrease = new SkillValues();
            m_maxSkillIncrease = new SkillValues();
            m_featSkillAdj = new SkillValues();
            m_ftrFeatSlot = new FeatSlot();
            m_metaFeatSlot = new FeatSlot();

            // Create the dialog, then pull the controls from it
            m_dlg = new AddLevelDlg();
            // The dialog needs its owning level set before any control is read, because its event
            // handlers call back into this level.
            m_dlg.SetParent(this);

            // Fill in the data for the two combo-boxes
            if (m_dlg.classCmb.Items.Count < 1)
                m_dlg.classCmb.Items.AddRange(ClassData.GetClassNames());

            // Get the spin-controls and their associated skills
            m_spinCtrls = new NumericUpDown[20];
            m_skills = new SkillData[20];
            m_spinCtrls[0] = m_dlg.balanceSpin;
            m_skills[0] = SkillData.FindSkillData("Balance");
            m_spinCtrls[1] = m_dlg.bluffSpin;
            m_skills[1] = SkillData.FindSkillData("Bluff");
            m_spinCtrls[2] = m_dlg.concentrationSpin;
            m_skills[2] = SkillData.FindSkillData("Concentration");
            m_spinCtrls[3] = m_dlg.diplomacySpin;
            m_skills[3] = SkillData.FindSkillData("Diplomacy");
            m_spinCtrls[4] = m_dlg.disableSpin;
            m_skills[4] = SkillData.FindSkillData("Disable Device");
            m_spinCtrls[5] = m_dlg.haggleSpin;
            m_skills[5] = SkillData.FindSkillData("Haggle");
            m_spinCtrls[6] = m_dlg.healSpin;
            m_skills[6] = SkillData.FindSkillData("Heal");
            m_spinCtrls[7] = m_dlg.hideSpin;
            m_skills[7] = SkillData.FindSkillData("Hide");
            m_spinCtrls[8] = m_dlg.intimidateSpin;
            m_skills[8] = SkillData.FindSkillData("Intimidate");
            m_spinCtrls[9] = m_dlg.jumpSpin;
            m_skills[9] = SkillData.FindSkillData("Jump");
            m_spinCtrls[10] = m_dlg.listenSpin;
            m_skills[10] = SkillData.FindSkillData("Listen");
            m_spinCtrls[11] = m_dlg.moveSilentlySpin;
            m_skills[11] = SkillData.FindSkillData("Move Silently");
            m_spinCtrls[12] = m_dlg.openLockSpin;
            m_skills[12] = SkillData.FindSkillData("Open Lock");
            m_spinCtrls[13] = m_dlg.performSpin;
            m_skills[13] = SkillData.FindSkillData("Perform");
            m_spinCtrls[14] = m_dlg.repairSpin;
            m_skills[14] = SkillData.FindSkillData("Repair");
            m_spinCtrls[15] = m_dlg.searchSpin;
            m_skills[15] = SkillData.FindSkillData("Search");
            m_spinCtrls[16] = m_dlg.spotSpin;
            m_skills[16] = SkillData.FindSkillData("Spot");
            m_spinCtrls[17] = m_dlg.swimSpin;
            m_skills[17] = SkillData.FindSkillData("Swim");
            m_spinCtrls[18] = m_dlg.tumbleSpin;
            // The twenty spin controls and twenty skills are parallel arrays: index i of
            // m_spinCtrls, m_skills and m_textBoxes must always describe the same skill, so a new
            // skill must be added at the same index in all three.
            m_skills[18] = SkillData.FindSkillData("Tumble");
            m_spinCtrls[19] = m_dlg.umdSpin;
            m_skills[19] = SkillData.FindSkillData("Use Magic Device");

            // Get the total skill count text-box associated with each spin-control
            m_textBoxes = new TextBox[20];
            // Same order as m_spinCtrls and m_skills above; SkillControlsChanged writes the total
            // for m_skills[i] into m_textBoxes[i].
            m_textBoxes[0] = m_dlg.balanceText;
            m_textBoxes[1] = m_dlg.bluffText;
            m_textBoxes[2] = m_dlg.concentrationText;
            m_textBoxes[3] = m_dlg.diplomacyText;
            m_textBoxes[4] = m_dlg.disableText;
            m_textBoxes[5] = m_dlg.haggleText;
            m_textBoxes[6] = m_dlg.healText;
            m_textBoxes[7] = m_dlg.hideText;
            m_textBoxes[8] = m_dlg.intimidateText;
            m_textBoxes[9] = m_dlg.jumpText;
            m_textBoxes[10] = m_dlg.listenText;
            m_textBoxes[11] = m_dlg.moveSilentlyText;
            m_textBoxes[12] = m_dlg.openLockText;
            m_textBoxes[13] = m_dlg.performText;
            m_textBoxes[14] = m_dlg.repairText;
            m_textBoxes[15] = m_dlg.searchText;
            m_textBoxes[16] = m_dlg.spotText;
            m_textBoxes[17] = m_dlg.swimText;
            m_textBoxes[18] = m_dlg.tumbleText;
            m_textBoxes[19] = m_dlg.umdText;
        }

        public LevelInfo Prev() { return m_prev; }
        public LevelInfo Next() { return m_next; }

        public LevelInfo GetListHead()
        { 
            // Walks backward until a level with no predecessor is reached; this is the first level
            // of the character.
            LevelInfo lvl = this;
            while (lvl.m_prev != null)
                lvl = lvl.m_prev;
            return lvl;
        }

        /// <summary>
        /// AttachTo
        /// Attach this new level info to the end of a list, and copy over info for several fields
        /// </summary>
        /// <param name="prev">The end of the level list to which to attach this new one</param>
        /// <returns>void</returns>
        public void AttachTo(LevelInfo prev)
        {
            // Link this up to the end of the list
            m_prev = prev;
            // The link is made in both directions before anything else so that SetClass,
            // CreateFeatSlots and the walks over m_prev and m_next below already see this level as
            // part of the list.
            prev.m_next = this;

            LevelInfo prevLvl = m_prev;

            // Update our level number and class
            m_levelNum = prevLvl.m_levelNum + 1;
            // SetClass only does work when the class differs; a new level starts with a null
            // class, so copying the previous class always runs the full refresh.
            SetClass(prevLvl.m_class);

            // Copy over a few misc things we should get from the previous level
            m_chosenEnhance.AddRange(prevLvl.m_chosenEnhance);

            // Slots are rebuilt after the class and level number are set, because the slots
            // available depend on both.
            CreateFeatSlots();
            Update();
        }


        /// <summary>
        /// Get the level number of this level, which should correspond to the total character level if this is the last level in the list
        /// </summary>
        /// <param name="None"></param>
        /// <returns>int - The level number of this level, which also is the total character level if it's the last level.</returns>
        public int LevelNum() { return m_levelNum; }

        /// <summary>
        /// Gets the array of stats calculated for this particular level.  
        /// Some stats (like HP, BAB, Saves, and Skill Points) are pertinent to the level the stats are calculated for.
        /// Other stats return the stats inherited or carried forward from the previous level.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>An array of floats corresponding to the indexes of SkillData.m_stats</returns>
        public StatData Stats() { return m_stats; }


        /// <summary>
        /// Calculates the number of levels of the specified class up to this point in the character.
        /// </summary>
        /// <param name="classToMatch">The class to check for.</param>
        /// <returns>int - The number of levels of the specified class this character has.</returns>
        public int CalcClassLvl(ClassData classToMatch)
        {
            // Counts this level and every earlier one whose class matches, so the result runs from
            // 1 up to m_levelNum when this level has that class, and is 0 for a class never taken.
            int classLevel = 0;
            LevelInfo lvl = this;
            while (lvl != null)
            {
                // Classes are compared by reference, so the ClassData instances must be the shared
                // ones returned by ClassData.FindClassData.
                if (lvl.m_class == classToMatch)
                    ++classLevel;
                lvl = lvl.m_prev;
            }
            return classLevel;
        }


        /// <summary>
        /// Get the class of this level, the class bitten by the Genetic Voodoo Spider
        /// </summary>
        /// <param name="None"></param>
        /// <returns>The class of this level.</returns>
        public ClassData GetClass() { return m_class; }


        /// <summary>
        /// Sets the class of this level, then goes back and sets the classes of all future levels, if the current class is changed
        /// </summary>
        /// <param name="data">The class data for the class you want this level to be</param>
        /// <returns>void</returns>
        public void SetClass(ClassData data)
        {
            // If there hasn't been a change in the class, don't do anything
            if (data != m_class)
            {
                // Update this level
                m_class = data;

                // Update the feat slots - they might change
                CreateFeatSlots();

                // Update the lists in the dialog
                LevelInfo lvl = this;
                // Later levels are refreshed too: their available feats depend on class bonus
                // feats and on feats chosen on earlier levels, both of which may change here.
                while (lvl != null)
                {
                    lvl.PopulateFeatsList();
                    lvl = lvl.m_next;
                }

                // Update the skill controls in the dialog - the available skills have probably changed
                ResetSkillControls();

                // Reset our skill totals - if we're going back to fix up skills there's going to be a new allocation
                m_totalSkillIncrease.Zero();

                // Change out any enhancements that are no longer valid
                ValidateEnhancements();

                // Update this level
                Update();

                // Update the dialog
                UpdateDialog();
            }
        }


        /// <summary>
        /// Calculates the stats, skill totals and skill maximums of this level from the previous level, then updates the next level so every later level follows.
        /// It gives the same result however often it is called, and skips what needs the class on a level that has none yet.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void Update()
        {
            int i;
            List<String> statNames = StatData.GetStatNames();

            if (m_prev != null)
            {
                // Abilities and the running totals (health, spell points, BaB, saves) go on from the previous level
                m_stats.CopyValuesFrom(m_prev.m_stats);
                String ability = GetAbilityIncreased();
                if (ability != null)
                    AddToStat(ability, 1);

                m_featSkillAdj.CopyValuesFrom(m_prev.m_featSkillAdj);
                m_totalSkillIncrease.CopyValuesFrom(m_prev.m_totalSkillIncrease);
            }
            else
            {
                // The first level keeps the abilities the Manager wrote into it; all else starts from zero
                for (i = 0; i < statNames.Count; ++i)
                {
                    if (Array.IndexOf(s_abilities, statNames[i]) < 0)
                        m_stats.SetStatValue(statNames[i], 0);
                }
                m_featSkillAdj.Zero();
                m_totalSkillIncrease.Zero();
            }
            // Skill points are the points to spend on this level, not a running total
            m_stats.SetStatValue("SKPT", 0);

            for (i = 0; i < m_skills.Length; ++i)
                m_totalSkillIncrease.SetValue(m_skills[i], m_totalSkillIncrease.GetValue(m_skills[i]) + Convert.ToSingle(m_spinCtrls[i].Value));

            if (m_class != null)
            {
                int classLvl = CalcClassLvl(m_class);
                // The starting save bonuses come with the first level taken in a class
                bool firstClassLvl = (classLvl == 1);

                AddToStat("HLTH", m_class.m_healthPerLvl + m_stats.GetStatMod("CON"));

                int spellPts = m_class.m_spellPts[classLvl - 1];
                if (!m_class.m_spellPtsMod.Equals("NUL"))
                    spellPts += m_stats.GetStatMod(m_class.m_spellPtsMod);
                AddToStat("SPPT", spellPts);

                AddToStat("BaB", m_class.m_babMult);
                AddToStat("FORT", (firstClassLvl ? m_class.m_fortStart : 0) + m_class.m_fortMult);
                AddToStat("RFLX", (firstClassLvl ? m_class.m_rflxStart : 0) + m_class.m_rflxMult);
                AddToStat("WILL", (firstClassLvl ? m_class.m_willStart : 0) + m_class.m_willMult);

                int skillPts = m_class.m_skillPerLvl + m_stats.GetStatMod("INT");
                if (s_race != null)
                    skillPts += s_race.m_bonusSkillPts;
                skillPts = Math.Max(skillPts, 1);
                // The first level of a character gets four times the points
                if (m_prev == null)
                    skillPts *= 4;
                m_stats.SetStatValue("SKPT", skillPts);

                // A skill may hold (level + 3) ranks, half that for a class that doesn't list it
                for (i = 0; i < m_skills.Length; ++i)
                    m_maxSkillIncrease.SetValue(m_skills[i], (m_levelNum + 3) * m_skills[i].GetIncrement(m_class.GetName()));
            }

            // The feats gained at this level add their bonuses, which later levels carry on
            List<FeatData> feats = GetGainedFeats();
            for (i = 0; i < feats.Count; ++i)
            {
                feats[i].AdjustStats(m_stats, m_levelNum);
                feats[i].AdjustSkills(m_featSkillAdj);
            }

            if (m_next != null)
                m_next.Update();
        }


        /// <summary>
        /// Rebuilds the empty feat slots of this level: a general slot on the first level and every third level, and those that the class and race feats of this level open.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void CreateFeatSlots()
        {
            m_anyFeatSlots.Clear();
            m_ftrFeatSlot = new FeatSlot();
            m_metaFeatSlot = new FeatSlot();

            int anySlots = ((m_levelNum == 1) || (m_levelNum % 3 == 0)) ? 1 : 0;

            // The slots are empty now, so the feats gained are the class and race feats alone
            List<FeatData> feats = GetGainedFeats();
            for (int i = 0; i < feats.Count; ++i)
            {
                foreach (String effect in feats[i].m_effects)
                {
                    if (effect.Equals("FeatSlot"))
                        ++anySlots;
                    else if (effect.Equals("FtrFeatSlot"))
                        m_ftrFeatSlot.m_exists = true;
                    else if (effect.Equals("MetaFeatSlot"))
                        m_metaFeatSlot.m_exists = true;
                }
            }

            for (int i = 0; i < anySlots; ++i)
            {
                FeatSlot slot = new FeatSlot();
                slot.m_exists = true;
                m_anyFeatSlots.Add(slot);
            }
        }


        /// <summary>
        /// Drops each chosen enhancement that can no longer be chosen on this level, as after a change of class.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void ValidateEnhancements()
        {
            m_chosenEnhance.RemoveAll(enhance => !CanChoseEnhancement(enhance));
        }


        /// <summary>
        /// The feats gained at this level: those in its filled slots, the class feats for its class level and, on the first level, the race feats.
        /// </summary>
        protected List<FeatData> GetGainedFeats()
        {
            List<FeatData> feats = new List<FeatData>();
            foreach (String name in GetAllFeatNames())
                feats.Add(FeatData.FindFeatData(name));

            if (m_class != null)
                feats.AddRange(m_class.m_feats[CalcClassLvl(m_class) - 1]);

            if ((m_prev == null) && (s_race != null))
                feats.AddRange(s_race.m_feats);

            return feats;
        }


        void AddToStat(String name, float value)
        {
            m_stats.SetStatValue(name, m_stats.GetStatValue(name) + value);
        }


        /// <summary>
        /// Get the ability increased in this level.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>A string that holds the name of the stat increased, or null if there is no stat.</returns>
        public String GetAbilityIncreased()
        {
            String name = null;
            // A selection on a disabled combo box is ignored; the box is enabled only on every
            // fourth level (see UpdateDialog), so other levels report null.
            if (m_dlg.abilityIncCmb.Enabled && m_dlg.abilityIncCmb.SelectedItem != null)
                name = m_dlg.abilityIncCmb.SelectedItem.ToString();

            return name;
        }


        /// <summary>
        /// Displays the dialog corresponding to this level, and updates it with all the appropriate level info.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>The DialogResult returned by a call to ShowDialog on the dialog window</returns>
        public DialogResult DisplayDialog()
        {
            int i, j, k;

            // If there isn't a class defined, cancel the call
            ClassData oldClass = m_class;
            // A level without a class has no dialog state to show, so the call returns Cancel
            // without opening the dialog.
            if (oldClass == null)
                return DialogResult.Cancel;

            // Save the data on the skills they've spent points on
            float[] oldValue = new float[m_spinCtrls.Length];
            for (k = 0; k < m_spinCtrls.Length; k++)
                oldValue[k] = Convert.ToSingle(m_spinCtrls[k].Value);

            // Get all the feat assignments that used to exist
            FeatSlot oldFtrFeatSlot = new FeatSlot();
            // Slots are copied field by field rather than by reference; keeping a reference would
            // make the snapshot change along with the live slot.
            oldFtrFeatSlot.CopyFrom(m_ftrFeatSlot);
            FeatSlot oldMetaFeatSlot = new FeatSlot();
            oldMetaFeatSlot.CopyFrom(m_metaFeatSlot);
            List<FeatSlot> oldAnyFeatSlots = new List<FeatSlot>();
            for (j = 0; j < m_anyFeatSlots.Count; j++)
            {
                FeatSlot newFeatSlot = new FeatSlot();
                newFeatSlot.CopyFrom(m_anyFeatSlots[j]);
                oldAnyFeatSlots.Add(newFeatSlot);
            }

            // Get all the enhancement assignments that used to exist
            List<EnhancementData> oldEnhance = new List<EnhancementData>();
            oldEnhance.AddRange(m_chosenEnhance);

            // Update the info controls in the dialog box
            Update();
            UpdateDialog();
            SkillControlsChanged();
            m_dlg.enhanceDescText.Clear();

            // Display the dialog
            DialogResult result = m_dlg.ShowDialog();

            // If they clicked "OK", save the changes
            if (result == DialogResult.OK)
            {
                // On OK the class in the combo box is applied; SetClass does nothing further if it
                // is the class the level already had.
                SetClass(ClassData.FindClassData(m_dlg.classCmb.SelectedItem.ToString()));
                m_isDirty = true;
                Update();
            }

            // If they clicked "Cancel" revert to the old level info
            else
            {
                // Restore the old class and class data
                SetClass(oldClass);

                // Restore the points they were trying to spend on skills
                try
                {
                    for (k = 0; k < m_spinCtrls.Length; k++)
                    {
                        m_spinCtrls[k].Value = Convert.ToDecimal(oldValue[k]);
                    }
                }
                catch (ArgumentOutOfRangeException exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc.ToString());
                }

                // Re-assign the appropriate feat slots
                if (!oldFtrFeatSlot.m_filled && m_ftrFeatSlot.m_filled)
                    EmptyFeatSlot(m_ftrFeatSlot.m_feat);

                if (!oldMetaFeatSlot.m_filled && m_metaFeatSlot.m_filled)
                    EmptyFeatSlot(m_metaFeatSlot.m_feat);

                // Indexes oldAnyFeatSlots by the live slot count, which assumes the number of
                // general slots is the same as when the snapshot was taken.
                for (i = 0; i < m_anyFeatSlots.Count; i++)
                {
                    if (!oldAnyFeatSlots[i].m_filled && m_anyFeatSlots[i].m_filled)
                        EmptyFeatSlot(m_anyFeatSlots[i].m_feat);
                }

                if (oldFtrFeatSlot.m_filled && !m_ftrFeatSlot.m_filled)
                    FillFeatSlot(oldFtrFeatSlot.m_feat);

                if (oldMetaFeatSlot.m_filled && !m_metaFeatSlot.m_filled)
                    FillFeatSlot(oldMetaFeatSlot.m_feat);

                for (i = 0; i < m_anyFeatSlots.Count; i++)
                {
                    if (oldAnyFeatSlots[i].m_filled && !m_anyFeatSlots[i].m_filled)
                        FillFeatSlot(oldAnyFeatSlots[i].m_feat);
                }
                UpdateFeatsTab();

                // Enhancements are restored by replacing the list contents; m_chosenEnhance is
                // readonly so the list object itself is kept.
                m_chosenEnhance.Clear();
                m_chosenEnhance.AddRange(oldEnhance);
                UpdateEnhancementsTab();
            }

            return result;
        }


        /// <summary>
        /// Updates the controls on the dialog box with all the appropriate information, such as how many points appear to be left for spending on level increase
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void UpdateDialog()
        {
            // One point per rank is the normal cost; a class whose increment for a skill is below
            // this gets that skill at a bonus.
            int SkillCost = 1;

            m_dlg.classCmb.SelectedItem = m_class.GetName();

            // Find all the unique classes pointed to by this level and all levels before it, saving them in a list.
            List<ClassData> uniqueClasses = new List<ClassData>();
            {
                LevelInfo list = this;
                while (list != null)
                {
                    ClassData data = list.m_class;
                    if (!uniqueClasses.Contains(data))
                        uniqueClasses.Add(data);
                    list = list.m_prev;
                }
            }


            // Ability increases are offered only on levels 4, 8, 12 and so on, where the level
            // number is divisible by four.
            m_dlg.abilityIncCmb.Enabled = (m_levelNum % 4 == 0);

            // Update the remaining skill points and other data on each skill control
            for (int i = 0; i < m_spinCtrls.Length; i++)
            {
                // Enable the control to start off, overriding any previous level's setting
                m_spinCtrls[i].Enabled = true;

                // Update the skill increments
                m_spinCtrls[i].Increment = Convert.ToDecimal(m_skills[i].GetIncrement(m_class.GetName()));

                // If the skill increment is below the normal cost, check for bonus skills on specific classes
                if (m_spinCtrls[i].Increment < SkillCost)
                {
                    bool valid = false;
                    m_spinCtrls[i].BackColor = Color.Yellow; // Signal that a bonus is there

                    for (int j = 0; j < uniqueClasses.Count; ++j)
                    {
                        if (m_skills[i].m_skilledClasses.Contains(uniqueClasses[j]))
                        {
                            valid = true;
                            break;
                        }
                    }

                    // A Strict skill stays usable only if one of the classes taken so far lists it
                    // as a skilled class; otherwise the control is greyed out and disabled.
                    if ((m_skills[i].m_investment == SkillData.Investment.Strict)
                        && !valid)
                    {
                        m_spinCtrls[i].BackColor = Color.DarkGray;
                        m_spinCtrls[i].Enabled = false; // For this skill, the class doesn't match
                    }
                }
                else
                    m_spinCtrls[i].BackColor = Color.White;


                // Update the max skill investment if necessary, per skill
                if (!m_spinControlsCapped)
                {
                    float maxTotalIncrease = m_maxSkillIncrease.GetValue(m_skills[i]);

                    // Adjust for previous total skills, to determine the max increase allowed.
                    // Earlier ranks at or past this level's cap leave no increase, never a negative one.
                    if (m_levelNum > 1)
                        maxTotalIncrease -= m_prev.m_totalSkillIncrease.GetValue(m_skills[i]);

                    m_spinCtrls[i].Maximum = Convert.ToDecimal(Math.Max(0, maxTotalIncrease));
                }
            }
        }


        /// <summary>
        /// Updates the list of feats available to be chosen based on prerequisites met during this level, and restrictions like bonus feats available
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void UpdateFeatsTab()
        {
            // Determine if each feat can be added, but don't remove the feat from the list if not, as it might be selected
            for (int i = 0; i < m_dlg.featListItemBindingSource.Count; ++i)
            {
                FeatListItem item = m_dlg.featListItemBindingSource[i] as FeatListItem;

                // A feat is choosable only if it is allowed at this level and a slot of a fitting
                // kind is still empty.
                if (CanChoseFeat(item.feat) && HasFreeSlotForFeat(item.feat))
                    item.canChose = true;
                else
                    item.canChose = false;
            }

            // Make the list box refresh since there are new colors
            m_dlg.featsList.Invalidate();

            // Update the chosen list
            m_dlg.chosenFeatsList.Items.Clear();
            for (int j = 0; j < m_anyFeatSlots.Count; j++)
            {
                if (m_anyFeatSlots[j].m_exists && m_anyFeatSlots[j].m_filled)
                    m_dlg.chosenFeatsList.Items.Add(m_anyFeatSlots[j].m_feat.GetName());
            }

            FeatSlot ftrSlot = m_ftrFeatSlot;
            if (ftrSlot.m_exists && ftrSlot.m_filled)
                m_dlg.chosenFeatsList.Items.Add(ftrSlot.m_feat.GetName());

            FeatSlot metaSlot = m_metaFeatSlot;
            if (metaSlot.m_exists && metaSlot.m_filled)
                m_dlg.chosenFeatsList.Items.Add(metaSlot.m_feat.GetName());


            // Update the remaining feat number
            m_dlg.featsRemainText.Text = GenerateFeatCountString();

            // The add button is only ever enabled here, not disabled; when the selected feat is no
            // longer choosable, its state is left as it was.
            AddLevelDlg dlg = m_dlg;
            if ((dlg.featsList.SelectedIndex != -1)
                && (dlg.featListItemBindingSource[dlg.featsList.SelectedIndex] as FeatListItem).canChose)
                dlg.addFeatBtn.Enabled = true;
        }

        /// <summary>
        /// Re-Populates the list of feats available to be chosen from.  Includes here all the feats in the FeatData class, but take out all those that have already been chosen
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void PopulateFeatsList()
        {
            int i, j, k;

            // First, clear the binding source on the list
            m_dlg.featListItemBindingSource.Clear();

            // Then, re-populate it 
            List<FeatData> featList = FeatData.GetAllFeats();
            for (j = 0; j < featList.Count; ++j)
            {
                // Hidden and unlisted feats never appear in the list, even when nothing else
                // excludes them.
                if (!featList[j].m_hidden && !featList[j].m_notListed) // Exclude any feats that shouldn't be in the list
                {
                    FeatListItem item = new FeatListItem();
                    item.feat = featList[j];
                    try
                    {
                        m_dlg.featListItemBindingSource.Add(item);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // A feat the binding source refuses is left out of the list.
                    }

                    // Determine if each feat can be added, but don't remove the feat from the list if not, as it might be selected
                    item.canChose = CanChoseFeat(featList[j]);
                }
            }

            // Second pass drops feats already held: taken in a slot on an earlier level, granted
            // by a class, or granted by the race.
            for (i = 0; i < m_dlg.featListItemBindingSource.Count; ++i)
            {
                FeatListItem checkItem = m_dlg.featListItemBindingSource[i] as FeatListItem;
                bool remove = false;

                // First, find all feats that have been chosen on a previous level
                {
                    LevelInfo list = m_prev;
                    while (list != null)
                    {
                        for (k = 0; k < list.m_anyFeatSlots.Count; k++)
                        {
                            // Only earlier levels are checked here; feats chosen on this level
                            // stay in the list.
                            if ((list.m_anyFeatSlots[k].m_feat == checkItem.feat) && list.m_anyFeatSlots[k].m_exists && list.m_anyFeatSlots[k].m_filled)
                            {
                                remove = true;
                                break;
                            }
                        }
                        if (!remove)
                        {
                            FeatSlot checkFtr = list.m_ftrFeatSlot;
                            if ((checkFtr.m_feat == checkItem.feat) && checkFtr.m_exists && checkFtr.m_filled)
                            {
                                remove = true;
                                // This break leaves the while over levels, not just the slot
                                // check, since remove is already true.
                                break;
                            }
                            FeatSlot checkMeta = list.m_metaFeatSlot;
                            if ((checkMeta.m_feat == checkItem.feat) && checkMeta.m_exists && checkMeta.m_filled)
                            {
                                remove = true;
                                break;
                            }
                        }
                        list = list.m_prev;
                    }
                }

                if (!remove)
                {
                    // Second, find any feat granted as a class bonus feat on this level or a previous level
                    LevelInfo levelDat = this;
                    while ((levelDat != null) && !remove)
                    {
                        ClassData classData = levelDat.m_class;
                        // The class level at that point picks which list of class bonus feats
                        // applies; e.g. the second Rogue level uses m_feats[1].
                        int classReps = levelDat.CalcClassLvl(classData);
                        if (classData.m_feats[classReps - 1].Contains(checkItem.feat))
                            remove = true;

                        levelDat = levelDat.m_prev;
                    }

                    // Third, find any feat that is a race feat
                    if (!remove && (s_race != null) && s_race.m_feats.Contains(checkItem.feat))
                        remove = true;
                }

                if (remove)
                {
                    // The index is stepped back after removal so the item that moved into position
                    // i is checked next.
                    m_dlg.featListItemBindingSource.RemoveAt(i);
                    --i;
                }
            }

            // Make the list box refresh since there are new/removed items
            m_dlg.featsList.Invalidate();
        }


        /// <summary>
        /// Contructs a ListViewItem that summarizes all the relevant data for this level
        /// </summary>
        /// <param name="None"></param>
        /// <returns>A ListViewItem that can be added to a ListView control to display info about the character.</returns>
        public System.Windows.Forms.ListViewItem GetListViewItem()
        {
            // A level without a class cannot be summarised, so callers must accept a null row.
            if (m_class == null)
                return null;

            // Store the level number and class
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(Convert.ToString(m_levelNum));
            item.SubItems.Add(m_class.GetName());

            // Store HP, BAB, SP, and Saves
            item.SubItems.Add(Convert.ToString(m_stats.GetStatValue("HLTH")));
            item.SubItems.Add(Convert.ToString(m_stats.GetStatValue("SPPT")));

            float bab = m_stats.GetStatValue("BaB");
            // The base attack bonus always gets a plus sign; the three saves below get one only
            // when not negative, e.g. "+3 / -1 / +0".
            item.SubItems.Add("+" + Convert.ToString((int)bab));
            StringBuilder temp = new StringBuilder(20);
            bab = m_stats.GetStatValue("FORT");
            if (bab >= 0)
                temp.Append("+");
            temp.AppendFormat("{0} / ", (int)bab);
            bab = m_stats.GetStatValue("RFLX");
            if (bab >= 0)
                temp.Append("+");
            temp.AppendFormat("{0} / ", (int)bab);
            bab = m_stats.GetStatValue("WILL");
            if (bab >= 0)
                temp.Append("+");
            temp.AppendFormat("{0}", (int)bab);
            item.SubItems.Add(temp.ToString());

            temp = new StringBuilder(200);

            // Points left for skills are the points this level grants minus those spent; e.g. 8
            // granted and 6 spent shows "(2 pts left)".
            int skillPointDelta = (int)m_stats.GetStatValue("SKPT") - m_skillPointsSpent;

            if (skillPointDelta > 0)
            {
                if (skillPointDelta == 1)
                    temp.Append("(1 pt left) ");
                else
                    temp.AppendFormat("({0:d} pts left) ", skillPointDelta);
            }
            // When overspent, the skill list is replaced by the warning rather than shown next to
            // it.
            if (skillPointDelta < 0)
                temp.Append("!!! Over Limit !!!");
            else
                temp.Append(GenerateSkillString());

            item.SubItems.Add(temp.ToString());

            temp = new StringBuilder(300);

            temp.Append(GenerateFeatCountString());
            // The count is wrapped as "(2 Feats + 1 FtrFeat left)" only when some slot is still
            // empty.
            if (temp.Length > 0)
            {
                temp.Insert(0, "(");
                temp.Append(" left)");
            }

            // ShowUnfilledOnly lists only the remaining count; the other modes also list the
            // chosen feats.
            if (s_viewMode != ViewMode.ShowUnfilledOnly)
            {
                FeatSlot ftrSlot = m_ftrFeatSlot;
                if (ftrSlot.m_exists && ftrSlot.m_filled)
                {
                    if (temp.Length > 0)
                        temp.Append(", ");
                    temp.Append(m_ftrFeatSlot.m_feat.GetName());
                }
                FeatSlot metaSlot = m_metaFeatSlot;
                if (metaSlot.m_exists && metaSlot.m_filled)
                {
                    if (temp.Length > 0)
                        temp.Append(", ");
                    temp.Append(m_metaFeatSlot.m_feat.GetName());
                }

                for (int i = 0; i < m_anyFeatSlots.Count; ++i)
                {
                    if (m_anyFeatSlots[i].m_exists && m_anyFeatSlots[i].m_filled)
                    {
                        if (temp.Length > 0)
                            temp.Append(", ");
                        temp.Append(m_anyFeatSlots[i].m_feat.GetName());
                    }
                }
            }

            // classReps is the class level this level represents, from 1 upward, and selects the
            // class bonus feats for that level below.
            ClassData myClass = m_class;
            int classReps = 0;
            LevelInfo levelDat = this;
            while (levelDat != null)
            {
                if (levelDat.m_class == myClass)
                    ++classReps;

                levelDat = levelDat.m_prev;
            }

            // Class and race bonus feats are listed only in ShowAll, which is what HideFreeFeats
            // leaves out.
            if (s_viewMode == ViewMode.ShowAll)
            {
                // Class bonus feats
                for (int i = 0; i < m_class.m_feats[classReps - 1].Count; ++i)
                {
                    if (!m_class.m_feats[classReps - 1][i].m_hidden)
                    {
                        if (temp.Length > 0)
                            temp.Append(", ");
                        temp.Append(m_class.m_feats[classReps - 1][i].GetName());
                    }
                }

                // Race bonus feats
                if (m_prev == null)
                {
                    for (int i = 0; i < s_race.m_feats.Count; ++i)
                    {
                        if (!s_race.m_feats[i].m_hidden)
                        {
                            if (temp.Length > 0)
                                temp.Append(", ");
                            temp.Append(s_race.m_feats[i].GetName());
                        }
                    }
                }
            }

            item.SubItems.Add(temp.ToString());

            // Store the enhancements
            temp = new StringBuilder(200);
            if (m_chosenEnhance.Count < m_maxChosenEnhance)
                temp.AppendFormat("({0:d} Enhancements left)", (m_maxChosenEnhance - m_chosenEnhance.Count));
            for (int i = 0; i < m_chosenEnhance.Count; ++i)
            {
                if (temp.Length > 0) temp.Append(", ");
                temp.Append(m_chosenEnhance[i].GetName());
            }
            item.SubItems.Add(temp.ToString());


            // Check for a spell level increase
            for (int i = 0; i < 9; ++i)
            {
                if ((myClass.m_spellLvlPoint[i] == classReps)
                    && (m_stats.GetStatValue(myClass.m_spellPtsMod) >= (i + 11)))
                {
                    item.SubItems.Add(String.Format(m_class.GetName() + " Spell Level {0}", i + 1));
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// Called when the skill controls are changed, in response to the event in the partial class Form1
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void SkillControlsChanged()
        {
            // Calculate the number of points spent on skills, and update the 'skillPoints' box.
            m_skillPointsSpent = 0;

            for (int i = 0; i < m_spinCtrls.Length; ++i)
            {
                decimal skillSpent;
                decimal increment = m_spinCtrls[i].Increment;
                // Points spent on a skill are its value divided by its increment; e.g. a value of
                // 2 with an increment of 0.5 counts as 4 points, with Convert.ToInt32 rounding any
                // fraction to the nearest even integer.
                skillSpent = m_spinCtrls[i].Value / increment;
                m_skillPointsSpent += Convert.ToInt32(skillSpent);
            }

            int spentDelta = (int)m_stats.GetStatValue("SKPT") - m_skillPointsSpent;

            m_dlg.skillsRemainText.Text = Convert.ToString(spentDelta);
            if (spentDelta < 0)
                m_dlg.skillsRemainText.BackColor = Color.Red;
            else
                m_dlg.skillsRemainText.BackColor = Control.DefaultBackColor;

            // Change the maximum values of the remaining spin-controls to feather out the remaining number of skill points
            if (spentDelta <= 0)
            {
                // Cap the spin-controls
                m_spinControlsCapped = true;

                // Cap all the spin controls to the value of their current level
                for (int i = 0; i < m_spinCtrls.Length; ++i)
                {
                    m_spinCtrls[i].Maximum = m_spinCtrls[i].Value;
                }
            }
            else if (m_spinControlsCapped)
            {
                m_spinControlsCapped = false;
                UpdateDialog();
            }



            // Update the total skill values in the text boxes
            for (int i = 0; i < m_skills.Length; ++i)
            {
                // Start with the skill points allocated to this skill.
                float total = 0;

                // Add in the total points of the last level to get a grand total for those levels.
                if (m_levelNum > 1)
                    total = m_prev.m_totalSkillIncrease.GetValue(m_skills[i]);

                // Add in the points allocated to this level's skills
                total += Convert.ToSingle(m_spinCtrls[i].Value);


                // A skill with no points so far shows N/A unless it needs no investment, in which
                // case it can be used untrained.
                if ((total == 0) && (m_skills[i].m_investment != SkillData.Investment.No))
                    m_textBoxes[i].Text = "N/A";
                else
                {
                    // Add in the related stat bonus
                    String stat = m_skills[i].m_statName;
                    // The stat modifier is half the stat minus five, truncated toward zero before
                    // the subtraction; e.g. 15 gives 7 - 5 = 2 and 8 gives 4 - 5 = -1.
                    int statMod = (int)(m_stats.GetStatValue(stat) / 2) - 5;
                    total = m_featSkillAdj.GetValue(m_skills[i]) + (statMod + total);

                    m_textBoxes[i].Text = Convert.ToString(total);
                }
            }
        }


        /// <summary>
        /// Call to reset the skill controls when modifying a level, to cancel any remaining earnings from a previous modification
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void ResetSkillControls()
        {
            // Return all skill controls to the value they originally held - so any stats that were bought are 'refunded'.
            for (int i = 0; i < m_spinCtrls.Length; ++i)
            {
                // Every control is set back to zero, which refunds all points spent on this level.
                m_spinCtrls[i].Value = 0;
            }

            // Update the skill statistics
            SkillControlsChanged();
        }


        /// <summary>
        /// Generates a string that describes the skills of this character, and their modifiers and allocated points.  The way the character's skills will be seen in the game / character sheet.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>A string that describes all the skill modifiers the character has.</returns>
        public String GenerateSkillString()
        {
            StringBuilder output = new StringBuilder(200);

            for (int i = 0; i < m_skills.Length; ++i)
            {
                // A skill is listed if points were put into it on this level, or a feat bonus
                // first appears or grows on this level compared with the level before.
                if ((m_spinCtrls[i].Value > 0)
                    || ((m_prev == null) && (m_featSkillAdj.GetValue(m_skills[i]) > 0))
                    || ((m_prev != null) && (m_featSkillAdj.GetValue(m_skills[i]) > m_prev.m_featSkillAdj.GetValue(m_skills[i]))))
                {
                    // Start with the skill points allocated to this skill.
                    float total = m_totalSkillIncrease.GetValue(m_skills[i]);

                    // Add in the related stat bonus
                    String stat = m_skills[i].m_statName;
                    int statMod = (int)(m_stats.GetStatValue(stat) / 2) - 5;
                    total = m_featSkillAdj.GetValue(m_skills[i]) + (statMod + total);

                    output.Append(m_skills[i].GetName());
                    if (m_spinCtrls[i].Value > 0)
                    {
                        // Points put in on this level are shown after a caret, e.g. "Hide^2(=9)".
                        output.AppendFormat("^{0}", Convert.ToSingle(m_spinCtrls[i].Value));
                    }
                    output.AppendFormat("(={0}), ", total);
                }
            }

            String str = output.ToString();
            // Drops the trailing ", " left after the last skill; an empty result stays empty.
            if (str.Length > 0)
                str = str.Substring(0, str.Length - 2);

            return str;
        }

        /// <summary>
        /// Attempts to assign a feat to a feat slot, returning whether it can successfully be assigned
        /// </summary>
        /// <param name="feat">The feat data for the feat in question</param>
        /// <returns>bool - true if the feat was added</returns>
        public bool FillFeatSlot(FeatData feat)
        {
            int i;
            bool rval = false;

            // First, check if there is a regeneral feat slot available, and assign the feat to that
            FeatSlot ftrSlot = m_ftrFeatSlot;
            // The special slots are tried before general slots, so a feat that fits one does not
            // use up a general slot.
            if (ftrSlot.m_exists && !ftrSlot.m_filled && feat.m_ftrFeat)
            {
                ftrSlot.m_feat = feat;
                m_ftrFeatSlot.m_filled = true;
                rval = true;
            }
            else
            {
                // Next, check for a metaslot
                FeatSlot metaSlot = m_metaFeatSlot;
                if (metaSlot.m_exists && !metaSlot.m_filled && feat.m_metaFeat)
                {
                    metaSlot.m_feat = feat;
                    m_metaFeatSlot.m_filled = true;
                    rval = true;
                }
                else
                {
                    // Next, check for a general free slot
                    for (i = 0; i < m_anyFeatSlots.Count; ++i)
                    {
                        if (m_anyFeatSlots[i].m_exists && !m_anyFeatSlots[i].m_filled)
                        {
                            m_anyFeatSlots[i].m_feat = feat;
                            m_anyFeatSlots[i].m_filled = true;
                            rval = true;
                            break;
                        }
                    }
                }
            }

            // Nothing more to do if no slot was available
            if (!rval)
                return rval;

            // Next, remove the feat from all UI lists
            // The displayed list for this one instance
            for (i = 0; i < m_dlg.featListItemBindingSource.Count; i++)
            {
                FeatListItem item = m_dlg.featListItemBindingSource[i] as FeatListItem;
                if (item.feat == feat)
                    m_dlg.featListItemBindingSource.RemoveAt(i);
            }

            // The master list of all feats this character has chosen
            LevelInfo lvl = m_next;
            while (lvl != null)
            {
                lvl.EmptyFeatSlot(feat);
                for (i = 0; i < lvl.m_dlg.featListItemBindingSource.Count; i++)
                {
                    FeatListItem item = lvl.m_dlg.featListItemBindingSource[i] as FeatListItem;
                    if (item.feat == feat)
                        lvl.m_dlg.featListItemBindingSource.RemoveAt(i);
                }
                lvl.m_dlg.Invalidate();
                lvl = lvl.m_next;
            }

            UpdateFeatsTab();
            return rval;
        }


        /// <summary>
        /// Removes an assigned feat from a feat slot, and returns whether the feat was there to be removed
        /// </summary>
        /// <param name="feat">The feat data for the feat to remove</param>
        /// <returns>bool - true if the feat was found and removed</returns>
        public bool EmptyFeatSlot(FeatData feat)
        {
            int i;
            LevelInfo lvl;
            bool rval = false;

            // First, check if it's in the regular feat slot
            FeatSlot ftrSlot = m_ftrFeatSlot;
            // Feats are compared by reference in every slot check, so they must be the shared
            // instances returned by FeatData.FindFeatData.
            if (ftrSlot.m_exists && ftrSlot.m_filled && (ftrSlot.m_feat == feat))
            {
                ftrSlot.m_filled = false;
                rval = true;

                // If it was done at the expense of a general slot, that slot needs to be reset
                for (i = 0; i < m_anyFeatSlots.Count; ++i)
                {
                    if (m_anyFeatSlots[i].m_exists && m_anyFeatSlots[i].m_filled && m_anyFeatSlots[i].m_feat.m_ftrFeat)
                    {
                        m_ftrFeatSlot.m_feat = m_anyFeatSlots[i].m_feat;
                        m_ftrFeatSlot.m_filled = true;
                        m_anyFeatSlots[i].m_filled = false;
                        break;
                    }
                }
            }
            else
            {
                // Check if it was in the meta slot
                FeatSlot metaSlot = m_metaFeatSlot;
                if (metaSlot.m_exists && metaSlot.m_filled && (metaSlot.m_feat == feat))
                {
                    metaSlot.m_filled = false;
                    rval = true;

                    // If it was done at the expense of a general slot, that slot needs to be reset
                    for (i = 0; i < m_anyFeatSlots.Count; ++i)
                    {
                        if (m_anyFeatSlots[i].m_exists && m_anyFeatSlots[i].m_filled && m_anyFeatSlots[i].m_feat.m_metaFeat)
                        {
                            m_metaFeatSlot.m_feat = m_anyFeatSlots[i].m_feat;
                            m_metaFeatSlot.m_filled = true;
                            m_anyFeatSlots[i].m_filled = false;
                            break;
                        }
                    }
                }
                else
                {
                    // Check if it's in a free slot, and don't bother replacing it if it was?
                    for (i = 0; i < m_anyFeatSlots.Count; ++i)
                    {
                        if (m_anyFeatSlots[i].m_exists && m_anyFeatSlots[i].m_filled && m_anyFeatSlots[i].m_feat == feat)
                        {
                            m_anyFeatSlots[i].m_filled = false;
                            rval = true;
                            break;
                        }
                    }
                }
            }

            // Nothing more to do if the feat wasn't in a slot
            if (!rval)
                return rval;

            // Re-validate all the chosen feats on subsequent levels
            lvl = this;
            while (lvl != null)
            {
                try
                {
                    FeatSlot checkFeat = lvl.m_ftrFeatSlot;
                    if (checkFeat.m_exists && checkFeat.m_filled && !lvl.AllPrerequisitesMet(checkFeat.m_feat))
                        lvl.EmptyFeatSlot(lvl.m_ftrFeatSlot.m_feat);

                    FeatSlot checkMetaFeat = lvl.m_metaFeatSlot;
                    if (checkMetaFeat.m_exists && checkMetaFeat.m_filled && !lvl.AllPrerequisitesMet(checkMetaFeat.m_feat))
                        lvl.EmptyFeatSlot(lvl.m_metaFeatSlot.m_feat);

                    for (i = 0; i < lvl.m_anyFeatSlots.Count; ++i)
                    {
                        if (lvl.m_anyFeatSlots[i].m_exists && lvl.m_anyFeatSlots[i].m_filled
                            && !lvl.AllPrerequisitesMet(lvl.m_anyFeatSlots[i].m_feat))
                        {
                            lvl.EmptyFeatSlot(lvl.m_anyFeatSlots[i].m_feat);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error found in data files.\n\nPlease reinstall.", "Error in Data Files", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // The manager is a singleton, so this is how to get a reference to it
                    Manager.GetInstance().Exit();
                }

                // Next, add the feat back to the list of available ones in all soubsequent levels, in sorted order
                {
                    FeatListItem item = new FeatListItem();
                    item.feat = feat;
                    item.canChose = true;
                    for (i = 0; i < lvl.m_dlg.featListItemBindingSource.Count; i++)
                    {
                        FeatListItem checkFeat = lvl.m_dlg.featListItemBindingSource[i] as FeatListItem;
                        if (checkFeat.feat.GetName().CompareTo(item.feat.GetName()) > 0)
                        {
                            lvl.m_dlg.featListItemBindingSource.Insert(i, item);
                            break;
                        }
                    }
                    // When no later name was found the loop ran to the end, so the feat goes last.
                    if (i >= lvl.m_dlg.featListItemBindingSource.Count)
                        lvl.m_dlg.featListItemBindingSource.Add(item);
                }
                lvl = lvl.m_next;
            }

            UpdateFeatsTab();
            return rval;
        }


        /// <summary>
        /// Force each feat assigned to be validated, by removing each which no longer has all of its prerequisites met.  Don't notify the player.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void RevalidateAllFeats()
        {
            // Starts at this level and walks forward; earlier levels are not checked.
            LevelInfo lvl = this;
            while (lvl != null)
            {
                int i;

                try
                {
                    FeatSlot checkFeat = lvl.m_ftrFeatSlot;
                    if (checkFeat.m_exists && checkFeat.m_filled && !lvl.AllPrerequisitesMet(checkFeat.m_feat))
                        lvl.EmptyFeatSlot(lvl.m_ftrFeatSlot.m_feat);

                    FeatSlot checkMetaFeat = lvl.m_metaFeatSlot;
                    if (checkMetaFeat.m_exists && checkMetaFeat.m_filled && !lvl.AllPrerequisitesMet(checkMetaFeat.m_feat))
                        lvl.EmptyFeatSlot(lvl.m_metaFeatSlot.m_feat);

                    for (i = 0; i < lvl.m_anyFeatSlots.Count; ++i)
                    {
                        if (lvl.m_anyFeatSlots[i].m_exists && lvl.m_anyFeatSlots[i].m_filled
                            && !lvl.AllPrerequisitesMet(lvl.m_anyFeatSlots[i].m_feat))
                        {
                            lvl.EmptyFeatSlot(lvl.m_anyFeatSlots[i].m_feat);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error found in data files.\n\nPlease reinstall.", "Error in Data Files", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // The manager is a singleton, so this is how to get a reference to it
                    Manager.GetInstance().Exit();
                }

                lvl = lvl.m_next;
            }
        }


        /// <summary>
        /// Determines if there is an available slot for a feat on this level.
        /// </summary>
        /// <param name="feat">The feat for which to check a slot.</param>
        /// <returns>bool - Whether there is a feat slot available on this level which can be filled with the specified feat.</returns>
        public bool HasFreeSlotForFeat(FeatData feat)
        {
            int i;

            // First, check the regular feat slot
            FeatSlot ftrSlot = m_ftrFeatSlot;
            // Mirrors the slot order used by FillFeatSlot, so a true result here means
            // FillFeatSlot will find a slot.
            if (ftrSlot.m_exists && !ftrSlot.m_filled && feat.m_ftrFeat)
                return true;

            // Next, check for a metaslot
            {
                FeatSlot metaSlot = m_metaFeatSlot;
                if (metaSlot.m_exists && !metaSlot.m_filled && feat.m_metaFeat)
                    return true;
            }

            // Next, check for a general free slot
            for (i = 0; i < m_anyFeatSlots.Count; ++i)
            {
                // Any empty general slot takes any feat kind.
                if (m_anyFeatSlots[i].m_exists && !m_anyFeatSlots[i].m_filled)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Determines if the feat specified can be chosen during this level.
        /// </summary>
        /// <param name="feat">The FeatData corresponding to the feat to check.</param>
        /// <returns>bool - Whether the specified feat can be chosen at this level for the current character.</returns>
        public bool CanChoseFeat(FeatData feat)
        {
            int i;
            LevelInfo lvl;

            // First, if the character has had a level in a previous pointed to by this level, the feat cannot be chosen if it has been chosen before
            {
                // Unlike PopulateFeatsList, this level's own slots are checked too, so a feat
                // already chosen here is not choosable again.
                lvl = this;
                while (lvl != null)
                {
                    FeatSlot checkFtr = lvl.m_ftrFeatSlot;
                    if (checkFtr.m_feat == feat && checkFtr.m_exists && checkFtr.m_filled)
                        return false;

                    FeatSlot checkMeta = lvl.m_metaFeatSlot;
                    if (checkMeta.m_feat == feat && checkMeta.m_exists && checkMeta.m_filled)
                        return false;

                    for (i = 0; i < lvl.m_anyFeatSlots.Count; ++i)
                    {
                        if (lvl.m_anyFeatSlots[i].m_feat == feat && lvl.m_anyFeatSlots[i].m_exists && lvl.m_anyFeatSlots[i].m_filled)
                            return false;
                    }

                    lvl = lvl.m_prev;
                }
            }

            // Second, check if the classis one of its bonus feats
            {
                ClassData myClass = m_class;
                if (myClass != null)
                {
                    int classReps = 0;
                    lvl = this;

                    while (lvl != null)
                    {
                        if (lvl.m_class == myClass)
                            ++classReps;

                        lvl = lvl.m_prev;
                    }

                    // A feat granted by the class at this class level cannot also be chosen;
                    // classReps is at least 1 here because this level itself counts.
                    if (myClass.m_feats[classReps - 1].Contains(feat))
                        return false;
                }
            }

            // Third, see if the feat is a race feat
            if ((s_race != null) && s_race.m_feats.Contains(feat))
                return false;

            // Finally, check that all prerequisites have been met for the feat, and return whether they have been met
            try
            {
                if (!AllPrerequisitesMet(feat)) return false;
            }
            catch (Exception)
            {
                MessageBox.Show("Error found in data files.\n\nPlease reinstall.", "Error in Data Files", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The manager is a singleton, so this is how to get a reference to it
                Manager.GetInstance().Exit();
            }
            return true;
        }


        /// <summary>
        /// Determines if all prerequisites required to take a feat are met for the character.
        /// </summary>
        /// <param name="feat"></param>
        /// <returns>bool - Whether all prerequisites for the specified feat are met on this level.</returns>
        public bool AllPrerequisitesMet(FeatData feat)
        {
            int i = 0;
            String[] tokens;


            // Check for code to parse the various types of prerequisites, and calculate whether they're met.  Return (success = false) if the prerequisite isn't met

            for (i = 0; i < feat.m_prereqs.Count; ++i)
            {
                char[] delimiter = new char[] { ' ' };
                tokens = feat.m_prereqs[i].Split(delimiter);

                // A quoted prerequisite names a feat; the quotes are stripped by dropping the
                // first and last character. An empty prerequisite string throws here.
                if (feat.m_prereqs[i][0] == '"')
                {
                    // This is a prereq feat.
                    FeatData feat2 = FeatData.FindFeatData(feat.m_prereqs[i].Substring(1, feat.m_prereqs[i].Length - 2));
                    // A named feat that does not exist is traced and skipped, so it never blocks
                    // the feat.
                    if (feat2 == null)
                    {
                        System.Diagnostics.Trace.WriteLine("Invalid prereq: '" + feat.m_prereqs[i] + "'");
                        continue;
                    }

                    // See if this level, or a previous level, has this feat assigned
                    bool found = false;
                    {
                        // The required feat counts if it is in any slot, class bonus feats or race
                        // feats on this level or an earlier one.
                        LevelInfo list = this;
                        while ((list != null) && !found)
                        {
                            FeatSlot checkFtrFeat = list.m_ftrFeatSlot;
                            if ((checkFtrFeat.m_feat == feat2) && checkFtrFeat.m_exists && checkFtrFeat.m_filled)
                                found = true;

                            FeatSlot checkMetaFeat = list.m_metaFeatSlot;
                            if (!found && (checkMetaFeat.m_feat == feat2) && checkMetaFeat.m_exists && checkMetaFeat.m_filled)
                                found = true;

                            bool inAnySlot = false;
                            if (!found)
                            {
                                for (int k = 0; k < list.m_anyFeatSlots.Count; ++k)
                                {
                                    if ((list.m_anyFeatSlots[k].m_feat == feat2) && list.m_anyFeatSlots[k].m_exists && list.m_anyFeatSlots[k].m_filled)
                                    {
                                        inAnySlot = true;
                                        break;
                                    }
                                }

                                // check class prereq
                                ClassData listClass = list.m_class;
                                if (listClass != null)
                                {
                                    int classReps = 0;
                                    LevelInfo levelDat = list;
                                    while (levelDat != null)
                                    {
                                        if (levelDat.m_class == listClass)
                                            ++classReps;

                                        levelDat = levelDat.m_prev;
                                    }
                                    // All class bonus feats up to this class level count, not only
                                    // those of this level; e.g. at Rogue level 3 the lists for
                                    // levels 1, 2 and 3 are checked.
                                    for (int j = 0; j < classReps; ++j)
                                    {
                                        if (list.m_class.m_feats[j].Contains(feat2))
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                }

                                // check race prereq
                                if (!found && (inAnySlot || ((s_race != null) && s_race.m_feats.Contains(feat2))))
                                    found = true;
                            }

                            list = list.m_prev;
                        }
                    }

                    if (!found)
                        return false;
                    continue;
                }

                // A stat prerequisite is "STAT value", e.g. "STR 13" fails when the stat is below
                // 13.
                if (StatData.GetStatNames().Contains(tokens[0]))
                {
                    float statVal = m_stats.GetStatValue(tokens[0]);

                    // Check for stat prereq
                    if (statVal < Convert.ToSingle(tokens[1]))
                        return false;
                }
                else if (tokens[0].Equals("Class"))
                {
                    // Check for class level prereq
                    if (CalcClassLvl(ClassData.FindClassData(tokens[1].Trim())) < Convert.ToInt32(tokens[2].Trim()))
                        return false;
                }
                else if (tokens[0].Equals("Race"))
                {
                    // Check for race prereq
                    bool raceMatch = false;
                    // "Race A B ..." is met when the character's race is any of the listed races.
                    for (int k = 1; k < tokens.Length; ++k)
                    {
                        if (RaceData.FindRaceData(tokens[k]) == s_race)
                        {
                            raceMatch = true;
                            break;
                        }
                    }
                    if (!raceMatch)
                        return false;
                }
                else if (tokens[0].Equals("SpellLvl"))
                {
                    // Check for spell level prereq
                    int spellLvl = Convert.ToInt32(tokens[1]);
                    bool spellMet = false;
                    LevelInfo lvl = this;
                    while ((lvl != null) && !spellMet)
                    {
                        // Classes whose casting stat is "NUL" never meet a spell level
                        // prerequisite.
                        if (!lvl.m_class.m_spellPtsMod.Equals("NUL"))
                        {
                            ClassData curClass = lvl.m_class;
                            // Spell level N needs the class level listed for that spell level and
                            // a casting stat of at least 10 + N.
                            if ((lvl.CalcClassLvl(curClass) >= curClass.m_spellLvlPoint[spellLvl - 1])
                                && (lvl.m_stats.GetStatValue(curClass.m_spellPtsMod) >= (spellLvl + 10)))
                                spellMet = true;
                        }
                        lvl = lvl.m_prev;
                    }
                    if (!spellMet)
                        return false;
                }
                else if (tokens[0].Equals("Level"))
                {
                    // "Level 1 only" is matched as the whole string; any other "Level N" needs a
                    // level of at least N.
                    if (feat.m_prereqs[i].Equals("Level 1 only"))
                    {
                        if (m_levelNum != 1)
                            return false;
                    }
                    else
                    {
                        int levelReq = Convert.ToInt32(tokens[1]);
                        if (m_levelNum < levelReq)
                            return false;
                    }
                }
                else
                    System.Diagnostics.Trace.WriteLine("Invalid prereq: '" + feat.m_prereqs[i] + "'");
            }

            // If you've made it through all the prereqs, return true.
            return true;
        }

        /// <summary>
        /// Returns a list of the names of all feats chosen at this level.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>A list of feat names for all feats chosen at this level.</returns>
        public String[] GetAllFeatNames()
        {
            int i;
            List<String> names = new List<String>();

            FeatSlot ftrSlot = m_ftrFeatSlot;
            if (ftrSlot.m_exists && ftrSlot.m_filled)
                names.Add(ftrSlot.m_feat.GetName());

            FeatSlot metaSlot = m_metaFeatSlot;
            if (metaSlot.m_exists && metaSlot.m_filled)
                names.Add(metaSlot.m_feat.GetName());

            for (i = 0; i < m_anyFeatSlots.Count; ++i)
            {
                if (m_anyFeatSlots[i].m_exists && m_anyFeatSlots[i].m_filled)
                    names.Add(m_anyFeatSlots[i].m_feat.GetName());
            }

            return names.ToArray();
        }


        /// <summary>
        /// Returns a string that summarizes how many total feats and special feats can still be assigned at this level.  Only enumerates feats that have not yet been assigned.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>A string listing the feats and the special feats remaining, to be seen in the Feats tab on the info dialog box.</returns>
        public String GenerateFeatCountString()
        {
            int i, anyFeatLeft = 0;
            StringBuilder output = new StringBuilder(20);

            for (i = 0; i < m_anyFeatSlots.Count; ++i)
            {
                if (m_anyFeatSlots[i].m_exists && !m_anyFeatSlots[i].m_filled)
                    anyFeatLeft++;
            }

            if (anyFeatLeft != 0)
            {
                output.AppendFormat("{0:d} Feat", anyFeatLeft);
                if (anyFeatLeft > 1)
                    output.Append("s");
            }

            // Only one of the special slots is reported; an empty meta slot is mentioned only when
            // the fighter slot is not empty or absent.
            FeatSlot ftrSlot = m_ftrFeatSlot;
            if (ftrSlot.m_exists && !ftrSlot.m_filled)
            {
                if (anyFeatLeft != 0)
                    output.Append(" + 1 FtrFeat");
                else
                    output.Append("1 FtrFeat");
            }
            else
            {
                FeatSlot metaSlot = m_metaFeatSlot;
                if (metaSlot.m_exists && !metaSlot.m_filled)
                {
                    if (anyFeatLeft != 0)
                        output.Append(" + 1 MetaFeat");
                    else
                        output.Append("1 MetaFeat");
                }
            }
            return output.ToString();
        }


        /// <summary>
        /// Called in response to the add feat button being clicked for this level.  Assigns the feat to the first available feat slot, and fills in the textboxes on that level's dialog box.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void AddFeatButtonClicked()
        {
            FeatData feat = null;
            if (m_dlg.featsList.SelectedItem != null)
                feat = FeatData.FindFeatData(m_dlg.featsList.SelectedItem.ToString());

            if (feat != null)
            {
                if (FillFeatSlot(feat))
                {
                    m_dlg.featsList.SelectedIndex = -1;
                    m_dlg.chosenFeatsList.SelectedIndex = -1;
                    UpdateFeatsTab();
                }
                else
                    System.Diagnostics.Trace.WriteLine("Tried to add feat when all slots full!");
            }
        }


        /// <summary>
        /// Called in response to the remove feat button being clicked for this level.  Removes the specified feat from the level and all subsequent levels, if it's already assigned.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void RemoveFeatButtonClicked()
        {
            FeatData feat = null;
            if (m_dlg.chosenFeatsList.SelectedItem != null)
                feat = FeatData.FindFeatData(m_dlg.chosenFeatsList.SelectedItem.ToString());

            if (feat != null)
            {
                if (EmptyFeatSlot(feat))
                {
                    m_dlg.featsList.SelectedIndex = -1;
                    m_dlg.chosenFeatsList.SelectedIndex = -1;
                    UpdateFeatsTab();
                }
                else
                    System.Diagnostics.Trace.WriteLine("Tried to remove feat that wasn't in a slot!");
            }
        }

        /// <summary>
        /// Called in response to the add enhancement button being clicked for this level.  Assigns the selected enhancement to the first available enhancement slot.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void AddEnhanceButtonClicked()
        {
            if (m_dlg.enhanceList.SelectedItem != null)
            {
                int i;
                EnhancementData data = EnhancementData.FindEnhancementData(m_dlg.enhanceList.SelectedItem.ToString());
                if (data != null)
                {
                    // Check if there's a replacement situation
                    for (i = 0; i < m_chosenEnhance.Count; ++i)
                    {
                        // A replaced enhancement is removed before the new one is added, so a
                        // replacement does not use up another slot; only the first replaced one is
                        // removed.
                        if (data.IsReplacementFor(m_chosenEnhance[i]))
                        {
                            m_chosenEnhance.Remove(m_chosenEnhance[i]);
                            break;
                        }
                    }

                    // Add the enhancement
                    m_chosenEnhance.Add(data);
                    UpdateEnhancementsTab();
                }
            }
        }


        /// <summary>
        /// Called in response to the remove enhancement button being clicked for this level.  Removes the selected enhancement from this level and all subsequent levels.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void RemoveEnhanceButtonClicked()
        {
            if (m_dlg.chosenEnhanceList.SelectedItem != null)
            {
                EnhancementData data = EnhancementData.FindEnhancementData(m_dlg.chosenEnhanceList.SelectedItem.ToString());
                if (data != null)
                {
                    m_chosenEnhance.Remove(data);
                    UpdateEnhancementsTab();
                }
            }
        }


        /// <summary>
        /// Called in response to the carry forward enhancement button being clicked for this level.  Carries forward enhancements to all subsequent levels (overwriting whatever is there).
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void CarryEnhancementsForward()
        {
            if ((m_next != null) &&
                (MessageBox.Show("This will replace all chosen enhancements in future levels with\nthose currently chosen in this level, and cannot be undone.\n\nProceed with this operation?",
                    "Proceed?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                    ==  DialogResult.Yes))
            {
                LevelInfo next = m_next;
                while (next != null)
                {
                    next.m_chosenEnhance.Clear();
                    // Each later level gets its own copy of this level's list, overwriting
                    // whatever it held.
                    next.m_chosenEnhance.AddRange(m_chosenEnhance.AsReadOnly());
                    next.UpdateEnhancementsTab();
                    next = next.m_next;
                }
            }
        }


        /// <summary>
        /// Gets a read-only list of the chosen enhancements.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>A read-only list of the enhancements chosen at this level.</returns>
        public ReadOnlyCollection<EnhancementData> GetChosenEnhancements()
        {
            return m_chosenEnhance.AsReadOnly();
        }


        /// <summary>
        /// Updates the enhancements tab based on the status of the chosen enhancements
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void UpdateEnhancementsTab()
        {
            int i, j;

            // Update the 'available' lists of enhancements
            m_dlg.enhanceList.Items.Clear();
            List<EnhancementData> allEnhancements = EnhancementData.GetAllEnhancements();

            // Pare down the list to only those we can enhance with.
            List<EnhancementData> available = new List<EnhancementData>();
            for (i = 0; i < allEnhancements.Count; ++i)
            {
                if (!m_chosenEnhance.Contains(allEnhancements[i])
                    && CanChoseEnhancement(allEnhancements[i]))
                {
                    available.Add(allEnhancements[i]);
                }
            }

            // Get rid of all the redundant enhancement choices
            for (i = 0; i < available.Count; ++i)
            {
                // An enhancement is dropped when a later one in the list replaces it, so only the
                // highest tier remains; i is stepped back to recheck the item that moved in.
                for (j = i + 1; j < available.Count; ++j)
                {
                    if (available[j].IsReplacementFor(available[i]))
                    {
                        available.RemoveAt(i);
                        --i;
                        break;
                    }
                }
            }

            // Pare down the list to only those that don't replace a chosen enhancement
            for (i = 0; i < m_chosenEnhance.Count; ++i)
            {
                // Available enhancements that a chosen one already replaces are lower tiers and
                // are not offered.
                for (j = 0; j < available.Count; ++j)
                {
                    if (m_chosenEnhance[i].IsReplacementFor(available[j]))
                    {
                        available.RemoveAt(j);
                        --j;
                    }
                }
            }

            // Update the list box with the available choices
            for (i = 0; i < available.Count; i++)
            {
                m_dlg.enhanceList.Items.Add(available[i].GetName());
            }


            // Update the 'chosen' list
            m_dlg.chosenEnhanceList.Items.Clear();
            for (i = 0; i < m_chosenEnhance.Count; ++i)
            {
                m_dlg.chosenEnhanceList.Items.Add(m_chosenEnhance[i].GetName());
            }

            // Update the remaining enhancement number
            m_dlg.enhanceRemainText.Text = Convert.ToString((m_maxChosenEnhance - m_chosenEnhance.Count));

            // Update the state of the 'carry forward button'
            m_dlg.carryFwdBtn.Enabled = (m_next != null);
        }


        /// <summary>
        /// Determines if there is an available enhancement slot for this enhancement at this level (determined by # of available enhancement slots, or by replacements
        /// </summary>
        /// <param name="data">The enhancement data for the enhancement for which to check the slot availability.</param>
        /// <returns>bool - Whether there is an enhancement slot available that can be filled with the specified enhancement.</returns>
        public bool HasFreeSlotForEnhancement(EnhancementData data)
        {
            int i;

            // First, check if there are still free enhancement slots
            if (m_chosenEnhance.Count < m_maxChosenEnhance)
                return true;

            // Second, see if this would fall under a replacement selection
            for (i = 0; i < m_chosenEnhance.Count; ++i)
            {
                if (data.IsReplacementFor(m_chosenEnhance[i]))
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Determines whether this enhancement can be chosen on this level
        /// </summary>
        /// <param name="data">The enhancement data for the enhancement in question</param>
        /// <returns>bool - whether this enhancement can be chosen on this level</returns>
        public bool CanChoseEnhancement(EnhancementData data)
        {
            // Check for a matching race when the enhancement is specific to a race
            if ((data.m_race != null) && (data.m_race != s_race))
                return false;

            // Check for a minimum race level when the enhancement specifies a minimum race level
            if (data.m_raceLvl > m_levelNum)
                return false;

            // Check for a matching class and level
            ClassData classData = data.m_class;
            if (classData != null)
            {
                int classLevel = CalcClassLvl(classData);
                // A class enhancement needs at least one level in that class and a class level no
                // lower than it specifies.
                if (classLevel == 0)
                    return false;
                else if (data.m_classLvl > classLevel)
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Loads the data for this level from a character file
        /// </summary>
        /// <param name="reader">The streamreader for the save file</param>
        /// <param name="fileVersion">The version of the save file</param>
        /// <returns>void</returns>
        public void LoadLevel(StreamReader reader, float fileVersion)
        {
            const int MinValue = 0;
            const int MaxValue = 100;
            String str;
            int i;
            // One exception object is thrown for every kind of malformed input.
            Exception exc = new Exception("The file is corrupted or is not a valid character file.");

            // Make sure the UI is up to date
            Update();

            str = reader.ReadLine();
            // Lines are read until "EndLevel"; any unknown line, or reaching the end of the file
            // first, throws.
            while (str != null)
            {
                if (str.StartsWith("Class "))
                {
                    ClassData newClass = ClassData.FindClassData(str.Substring(6));
                    if (newClass == null)
                    {
                        throw exc;
                    }
                    else
                    {
                        // Set the class.  This should fix-up the level number and levelup for this level
                        SetClass(newClass);

                    }
                }
                else if (str.StartsWith("AbilityUp "))
                {
                    int idx = m_dlg.abilityIncCmb.Items.IndexOf(str.Substring(10));
                    m_dlg.abilityIncCmb.SelectedIndex = idx;

                    // An ability name not in the combo box leaves it with no selection, which
                    // fails the load.
                    if (m_dlg.abilityIncCmb.SelectedIndex == -1)
                        throw exc;
                }
                else if (str.StartsWith("SkillUp;"))
                {
                    char[] delim = new char[] { ';' };
                    String[] rawLvlups = str.Split(delim);
                    for (i = 1; i < rawLvlups.Length; i++)
                    {
                        rawLvlups[i] = rawLvlups[i].Trim(); // Trim the whitespace off the beginning or end of this skill level up string
                        if (!String.IsNullOrEmpty(rawLvlups[i]))
                        {
                            // Split the skill and the number apart by the final space in the string
                            SkillData skill = SkillData.FindSkillData(rawLvlups[i].Substring(0, rawLvlups[i].LastIndexOf(" ")));
                            if (skill == null)
                            {
                                throw exc;
                            }
                            else
                            {
                                float skillLvlUp = Convert.ToSingle(rawLvlups[i].Substring(rawLvlups[i].LastIndexOf(" ") + 1));

                                // Set either the bonus % or the min spent on a skill
                                for (int j = 0; j < m_skills.Length; ++j)
                                {
                                    // Assign the skill value here
                                    if (m_skills[j] == skill)
                                    {
                                        // Limits are widened to 0..100 before assigning, so a
                                        // saved value is not rejected by a maximum set for the
                                        // current point budget.
                                        m_spinCtrls[j].Minimum = MinValue;
                                        m_spinCtrls[j].Maximum = MaxValue;
                                        m_spinCtrls[j].Value = Convert.ToDecimal(skillLvlUp);
                                    }
                                }
                                SkillControlsChanged();
                            }
                        }
                    }

                }
                else if (str.StartsWith("Feats;"))
                {
                    char[] delim = new char[] { ';' };
                    String[] rawFeats = str.Split(delim);
                    for (i = 1; i < rawFeats.Length; i++)
                    {
                        rawFeats[i] = rawFeats[i].Trim(); // Trim the whitespace off the beginning or end of this feat string
                        if (!String.IsNullOrEmpty(rawFeats[i]))
                        {
                            // Set the feat
                            FeatData feat = FeatData.FindFeatData(rawFeats[i]);
                            if (feat == null)
                            {
                                throw exc;
                            }
                            else
                            {
                                // A feat that finds no free slot means the file does not match the
                                // level, so loading fails.
                                if (!FillFeatSlot(feat))
                                    throw exc;
                            }
                        }
                    }
                }
                else if (str.StartsWith("Enhance;"))
                {
                    char[] delim = new char[] { ';' };
                    String[] rawEnhance = str.Split(delim);
                    // The loaded list replaces the enhancements inherited from the previous level.
                    m_chosenEnhance.Clear();
                    for (i = 1; i < rawEnhance.Length; i++)
                    {
                        rawEnhance[i] = rawEnhance[i].Trim(); // Trim the whitespace off the beginning or end of this enhancement string
                        if (!String.IsNullOrEmpty(rawEnhance[i]))
                        {
                            // Set the enhancement
                            EnhancementData enhance = EnhancementData.FindEnhancementData(rawEnhance[i]);
                            if (enhance == null)
                            {
                                throw exc;
                            }
                            else
                            {
                                // More enhancements than the per-level cap fail the load.
                                if (m_chosenEnhance.Count >= m_maxChosenEnhance)
                                    throw exc;

                                m_chosenEnhance.Add(enhance);
                            }
                        }
                    }
                }
                else if (str.StartsWith("EndLevel"))
                    return;
                else
                    throw exc;

                str = reader.ReadLine(); // Go onto the next line
            }
            throw exc;
        }

        /// <summary>
        /// Saves the chosen enhancements to disk for this level
        /// </summary>
        /// <param name="writer">The streamwriter for the save file</param>
        /// <returns>void</returns>
        public void SaveLevel(StreamWriter writer)
        {
            const int MinValue = 0;
            // The "Level" line is written here but LoadLevel does not accept it, so the caller
            // must read it before handing the reader on.
            writer.WriteLine(String.Format("Level {0:d}", m_levelNum));
            writer.WriteLine("Class " + m_class.GetName());
            
            if (m_dlg.abilityIncCmb.SelectedItem != null)
                writer.WriteLine("AbilityUp " + m_dlg.abilityIncCmb.SelectedItem.ToString());

            writer.Write("SkillUp;");
            int i;
            for (i = 0; i < m_spinCtrls.Length; i++)
            {
                // Only skills with points on this level are written, as "Name value;" entries that
                // LoadLevel splits at the last space.
                if (m_spinCtrls[i].Value > MinValue)
                {
                    writer.Write(m_skills[i].GetName());
                    writer.Write(String.Format(" {0};", m_spinCtrls[i].Value));
                }
            }
            writer.WriteLine();


            writer.Write("Feats;");
            // Feats are written in slot order, fighter slot first, so that FillFeatSlot on load
            // puts each back into a matching slot.
            FeatSlot ftrSlot = m_ftrFeatSlot;
            if (ftrSlot.m_exists && ftrSlot.m_filled)
                writer.Write(ftrSlot.m_feat.GetName() + ";");

            FeatSlot metaSlot = m_metaFeatSlot;
            if (metaSlot.m_exists && metaSlot.m_filled)
                writer.Write(metaSlot.m_feat.GetName() + ";");

            for (i = 0; i < m_anyFeatSlots.Count; i++)
            {
                if (m_anyFeatSlots[i].m_exists && m_anyFeatSlots[i].m_filled)
                    writer.Write(m_anyFeatSlots[i].m_feat.GetName() + ";");
            }
            writer.WriteLine();

            writer.Write("Enhance;");
            for (i = 0; i < m_chosenEnhance.Count; ++i)
            {
                writer.Write(m_chosenEnhance[i].GetName() + ";");
            }
            writer.WriteLine();

            writer.WriteLine("EndLevel");
        }

        /// <summary>
        /// Returns whether there are unsaved changes to this level in particular. 
        /// This is useful since the SaveLevel function doesn't indicate to the parent LevelList object there were changes.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>bool - Whether there are unsaved changes to this level in particular.</returns>
        public bool IsDirty()
        {
            return m_isDirty;
        }

        /// <summary>
        /// Clears the dirty flag, indicating unsaved changes for this level.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>void</returns>
        public void ClearDirty()
        {
            m_isDirty = false;
        }

        public enum ViewMode
        {
            ShowAll = 0,
            HideFreeFeats = 1,
            ShowUnfilledOnly = 2
        }

        protected LevelInfo m_prev;
        protected LevelInfo m_next;
        protected int m_levelNum;

        // Level Data
        protected ClassData m_class;
        protected StatData m_stats;

        protected SkillValues m_totalSkillIncrease;
        protected SkillValues m_maxSkillIncrease;
        protected SkillValues m_featSkillAdj; // Adjustment to skill percentage granted by feat bonuses (shield armor, skill focus).
        protected int m_skillPointsSpent;

        protected AddLevelDlg m_dlg;
        protected NumericUpDown[] m_spinCtrls;
        protected SkillData[] m_skills;
        protected TextBox[] m_textBoxes;

        protected readonly List<FeatSlot> m_anyFeatSlots;
        protected FeatSlot m_ftrFeatSlot;
        protected FeatSlot m_metaFeatSlot;

        protected readonly List<EnhancementData> m_chosenEnhance;
        protected int m_maxChosenEnhance;


        protected bool m_spinControlsCapped;

        // Members related to display order
        public static ViewMode s_viewMode = ViewMode.ShowAll;

        public static RaceData s_race = null;

        // The abilities a player raises, in the order of RaceData.m_statMods
        protected static readonly String[] s_abilities = { "STR", "DEX", "CON", "INT", "WIS", "CHA" };

        // Dirty flag to determine if this level in particular.. is dirty
        protected bool m_isDirty;
    }
}
