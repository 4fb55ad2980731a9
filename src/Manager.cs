using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CharGen
{
	public partial class Manager : IDisposable
	{
		#region Public Methods

		/// <summary>
		/// Lazily creates the single shared Manager on first call. The check and the assignment are
		/// not locked, so every caller gets the same instance only while all calls come from one
		/// thread.
		/// </summary>
		public static Manager GetInstance( )
		{
			if (null == m_pInst)
			{
				m_pInst = new Manager();
			}
			return m_pInst;
		}

		public static string GetVersionString( )
		{
			return s_version;
		}

		public void SetView( MainForm view )
		{
			m_view = view;
		}

		/// <summary>
		/// All six data files must exist, or nothing is loaded and only a message is shown. Each
		/// file is read line by line. Lines are trimmed, and blank lines and lines starting with
		/// '#' are skipped. Entries whose IsValid() is false are dropped without notice.
		/// </summary>
		public void LoadDataFiles( )
		{
			if (	File.Exists( "classes.data" )
				&&	File.Exists( "enhancements.data" )
				&&	File.Exists( "feats.data" )
				&&	File.Exists( "races.data" )
				&&	File.Exists( "skills.data" )
				&&	File.Exists( "stats.data" ) )
			{
				StatData.InitNames( "stats.data" );
				/*
				 * Load the skills data
				 */
				StreamReader skillsFile = new StreamReader( "skills.data" );
				string line = skillsFile.ReadLine();
				while (null != line)
				{
					line = line.Trim();
					if (0 != line.Length && '#' != line[0])
					{
						SkillData newSkillData = new SkillData( line );
						if (newSkillData.IsValid())
						{
							SkillData.Add( newSkillData );
						}
					}
					line = skillsFile.ReadLine();
				}
				skillsFile.Close();
				/*
				 * Load the feats data
				 */
				StreamReader featsFile = new StreamReader( "feats.data" );
				line = featsFile.ReadLine();
				while (null != line)
				{
					line = line.Trim();
					if (0 != line.Length && '#' != line[0])
					{
						FeatData newFeatData = new FeatData( line );
						if (newFeatData.IsValid())
						{
							FeatData.Add( newFeatData );
						}
					}
					line = featsFile.ReadLine();
				}
				featsFile.Close();
				/*
				 * load races data
				 */
				StreamReader raceFile = new StreamReader( "races.data" );
				line = raceFile.ReadLine();
				while (null != line)
				{
					line = line.Trim();
					if (0 != line.Length && '#' != line[0])
					{
						RaceData newRaceData = new RaceData( line );
						if (newRaceData.IsValid())
						{
							RaceData.Add( newRaceData );
						}
					}
					line = raceFile.ReadLine();
				}
				raceFile.Close();
				/*
				 * Load classes data
				 */
				StreamReader classFile = new StreamReader( "classes.data" );
				line = classFile.ReadLine();
				while (null != line)
				{
					line = line.Trim();
					if (0 != line.Length && '#' != line[0])
					{
						ClassData newClassData = new ClassData( line );
						if (newClassData.IsValid())
						{
							ClassData.Add( newClassData );
						}
					}
					line = classFile.ReadLine();
				}
				classFile.Close();
				// Skills are read before any class exists, so their class names can only be
				// resolved once classes.data has been loaded.
				SkillData.ResolveClassNames();
				/*
				 * load enhancements data
				 */
				StreamReader enhancementsFile = new StreamReader("enhancements.data");
				line = enhancementsFile.ReadLine();
				while (null != line)
				{
					line = line.Trim();
					if (0 != line.Length && '#' != line[0])
					{
						EnhancementData newEnhancementData = new EnhancementData( line );
						if (newEnhancementData.IsValid())
						{
							EnhancementData.Add( newEnhancementData );
						}
					}
					line = enhancementsFile.ReadLine();
				}
				enhancementsFile.Close();
			}
			else
			{
				MessageBox.Show("One or more data files are missing!\nPlease reinstall the software.", "DDO Character Generator", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}


		/// <summary>
		/// The spinners show the scores with the race's modifiers, so each range moves from 8..18
		/// plus the old modifier to 8..18 plus the new one, and each value moves with it so the
		/// points spent stay the same.
		/// </summary>
		public void RaceChanged( )
		{
			const int minAbil = 8;

			m_isDirty = true;
			LevelInfo.s_race = RaceData.FindRaceData(m_view.raceCmb.SelectedItem.ToString());
			m_view.initialClassCmb.Enabled = true;
			NumericUpDown[] spins = GetAbilitySpins();
			for (int i = 0; i < spins.Length; ++i)
			{
				spins[i].Enabled = true;
				int shift = LevelInfo.s_race.m_statMods[i] + minAbil - (int) spins[i].Minimum;
				// The bound the value moves towards goes first, so the value stays in range.
				if (0 < shift)
				{
					spins[i].Maximum += shift;
					spins[i].Value += shift;
					spins[i].Minimum += shift;
				}
				else
				{
					spins[i].Minimum += shift;
					spins[i].Value += shift;
					spins[i].Maximum += shift;
				}
			}
			// Race feats can open a feat slot on the first level.
			if (null != m_firstLevelInfo && null != m_firstLevelInfo.GetClass())
			{
				m_firstLevelInfo.CreateFeatSlots();
			}
			InitialStatsChanged();
		}

		/// <summary>
		/// Fills the Initial Stats tab from the spinners: each ability's modifier, the cost of
		/// raising its base score (the value less the race modifier) and the points left to spend;
		/// once the first level has a class, its health, spell and skill points, BaB and saves.
		/// </summary>
		public void UpdateCalculatedStats( )
		{
			const int minAbil = 8;
			const int maxAbil = 18;

			NumericUpDown[] spins = GetAbilitySpins();
			TextBox[] modifiers = { m_view.strModifierText, m_view.dexModifierText, m_view.conModifierText, m_view.intModifierText, m_view.wisModifierText, m_view.chaModifierText };
			TextBox[] increments = { m_view.strIncrementText, m_view.dexIncrementText, m_view.conIncrementText, m_view.intIncrementText, m_view.wisIncrementText, m_view.chaIncrementText };
			int pointsLeft = s_statPoints;
			for (int i = 0; i < spins.Length; ++i)
			{
				int value = Convert.ToInt32(spins[i].Value);
				modifiers[i].Text = Convert.ToString(value / 2 - 5);
				int baseScore = value - ((null != LevelInfo.s_race) ? LevelInfo.s_race.m_statMods[i] : 0);
				// RaceChanged moves the spinners one at a time, and each move lands here before the
				// others have followed; the last call sees them all in range.
				baseScore = Math.Min(Math.Max(baseScore, minAbil), maxAbil);
				increments[i].Text = (baseScore < maxAbil) ? Convert.ToString(s_pointCost[baseScore + 1 - minAbil] - s_pointCost[baseScore - minAbil]) : string.Empty;
				pointsLeft -= s_pointCost[baseScore - minAbil];
			}
			m_view.statPtsLeftText.Text = Convert.ToString(pointsLeft);

			if (null != m_firstLevelInfo && null != m_firstLevelInfo.GetClass())
			{
				StatData stats = m_firstLevelInfo.Stats();
				m_view.healthText.Text = Convert.ToString(stats.GetStatValue("HLTH"));
				m_view.spellPtsText.Text = Convert.ToString(stats.GetStatValue("SPPT"));
				m_view.skillPtsText.Text = Convert.ToString(stats.GetStatValue("SKPT"));
				m_view.fortText.Text = Convert.ToString((int) stats.GetStatValue("FORT"));
				m_view.rflxText.Text = Convert.ToString((int) stats.GetStatValue("RFLX"));
				m_view.willText.Text = Convert.ToString((int) stats.GetStatValue("WILL"));
				m_view.babText.Text = Convert.ToString((int) stats.GetStatValue("BaB"));
			}
		}

		/// <summary>
		/// The order matters. Stats are pushed into the first level before Update and
		/// CreateFeatSlots run. The progression table is rebuilt last because it revalidates the
		/// feats of every level.
		/// </summary>
		public void InitialClassChanged( )
		{
			m_isDirty = true;
			ClassData iClass = ClassData.FindClassData(m_view.initialClassCmb.SelectedItem.ToString());
			// The first level is created on demand, so picking a class works even before any level
			// exists.
			if (null == m_firstLevelInfo)
			{
				m_firstLevelInfo = new LevelInfo();
			}
			m_firstLevelInfo.SetClass( iClass );
			InitialStatsChanged();
			m_firstLevelInfo.Update();
			m_firstLevelInfo.CreateFeatSlots();
			UpdateCalculatedStats(); // uses the first level info
			UpdateProgressionTable();	// populates progression table (updating m_firstLevelInfo)
			// The ten-level cap holds here as in AddLevel and Open.
			LevelInfo lastLvl = m_firstLevelInfo;
			while (null != lastLvl.Next())
				lastLvl = lastLvl.Next();
			m_view.addLevelBtn.Enabled = (10 > lastLvl.LevelNum());
			m_view.saveTemplateToolStripMenuItem.Enabled = true;
			m_view.saveTemplateAsToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// Copies the six spinner values into the first level. When no first level exists yet, only
		/// the calculated stats are refreshed.
		/// </summary>
		public void InitialStatsChanged( )
		{
			m_isDirty = true;
			if (m_firstLevelInfo != null)
			{
				// pass the stats into the initial level info object
				int str = Convert.ToInt32(m_view.strSpin.Value);
				m_firstLevelInfo.Stats().SetStatValue("STR", str );
				int dex = Convert.ToInt32(m_view.dexSpin.Value);
				m_firstLevelInfo.Stats().SetStatValue("DEX", dex );
				int con = Convert.ToInt32(m_view.conSpin.Value);
				m_firstLevelInfo.Stats().SetStatValue("CON", con );
				int intel = Convert.ToInt32(m_view.intSpin.Value);
				m_firstLevelInfo.Stats().SetStatValue("INT", intel );
				int wis = Convert.ToInt32(m_view.wisSpin.Value);
				m_firstLevelInfo.Stats().SetStatValue("WIS", wis );
				int cha = Convert.ToInt32(m_view.chaSpin.Value);
				m_firstLevelInfo.Stats().SetStatValue("CHA", cha );
				m_firstLevelInfo.Update();
			}
			UpdateCalculatedStats(); // uses the first level info
		}

		/// <summary>
		/// Walks the level chain from the first level. Existing rows are replaced in place by
		/// index, and a row is added only past the current count.
		/// </summary>
		public void UpdateProgressionTable( )
		{
			int numItems = 0;
			LevelInfo lvl = m_firstLevelInfo;
			if (null != lvl)
			{
				do
				{
					lvl.RevalidateAllFeats();
					lvl.UpdateFeatsTab();
					ListViewItem item = lvl.GetListViewItem();
					// A level without a list item ends the table, and no later level is shown.
					if (null == item)
					{
						break;
					}
					if (numItems < m_view.levellingList.Items.Count)
					{
						m_view.levellingList.Items[numItems] = item;
					}
					else
					{
						m_view.levellingList.Items.Add(item);
					}
					++numItems;
					lvl = lvl.Next();
				} while (null != lvl);
			}
		}

		/// <summary>
		/// Appends a level after the current last level, starting with that level's class. Does
		/// nothing when there is no first level.
		/// </summary>
		public void AddLevel( )
		{
			if ( null != m_firstLevelInfo)
			{
				// get last level info
				LevelInfo lvlInfo = m_firstLevelInfo;
				// Next==null means this is the last Level Info
				while (null != lvlInfo.Next())
				{
					lvlInfo = lvlInfo.Next();
				}
				// create a new level
				LevelInfo newLvl = new LevelInfo();
				// attach the new level info
				newLvl.AttachTo(lvlInfo);
				// immediately choose the last class
				newLvl.SetClass( lvlInfo.GetClass() );
				// bring up the new level info
				newLvl.DisplayDialog();
				// top out
				if (10 <= newLvl.LevelNum())
				{
					// Ten is the cap here. InitialClassChanged, StartOver and Open are the other
					// places that set this button.
					m_view.addLevelBtn.Enabled = false;
				}
				UpdateProgressionTable();
			}
		}

		/// <summary>
		/// Finds the level whose number matches. If none matches, no dialog is shown.
		/// </summary>
		public void EditLevel( int level )
		{
			LevelInfo lvlInfo=m_firstLevelInfo;
			if (null != lvlInfo)
			{
				while (null != lvlInfo)
				{
					if (lvlInfo.LevelNum() == level)
					{
						break;
					}
					lvlInfo = lvlInfo.Next();
				}
				if (null != lvlInfo)
				{
					lvlInfo.UpdateFeatsTab();
					lvlInfo.DisplayDialog();
				}
			}
			// The initial class combo mirrors level 1's class, so it is synced after level 1 is
			// edited.
			if (1 == level)
			{
				m_view.initialClassCmb.SelectedItem = lvlInfo.GetClass().GetName();
			}
			UpdateProgressionTable();
		}

		public void GenerateFinalReport( )
		{
			m_view.reportRich.Clear();
			string dump;
			LevelInfo lvl = m_firstLevelInfo;
			if (null != lvl && (null != lvl.GetClass()))
			{
				m_view.reportRich.Clear();
				m_view.reportRich.Font = new System.Drawing.Font("Courier New", 10);
				m_view.reportRich.AppendText(" Initial Stats\n---------------\n");
				dump = string.Format(
					"  STR     {0,2:d}\n  DEX     {1,2:d}\n  CON     {2,2:d}\n  INT     {3,2:d}\n  WIS     {4,2:d}\n  CHA     {5,2:d}\n",
					(int) m_firstLevelInfo.Stats().GetStatValue("STR"),
					(int) m_firstLevelInfo.Stats().GetStatValue("DEX"),
					(int) m_firstLevelInfo.Stats().GetStatValue("CON"),
					(int) m_firstLevelInfo.Stats().GetStatValue("INT"),
					(int) m_firstLevelInfo.Stats().GetStatValue("WIS"),
					(int) m_firstLevelInfo.Stats().GetStatValue("CHA")
					);
				m_view.reportRich.AppendText(dump);
				m_view.reportRich.AppendText("\n\n Level Progression -- Ability Inc -- Skills\n--------------------------------------------\n");
				LevelInfo lvlInfo = m_firstLevelInfo;
				do
				{
					// format class name in to 20 spaces
					dump = string.Format("  {0,2:d}  " + lvlInfo.GetClass().GetName(), lvlInfo.LevelNum());
					// insert the class for this level
					m_view.reportRich.AppendText(dump);
					// get the legnth of the dump, pad with spaces
					uint numSpaces;
					int dumpLen = dump.Length;
					// Pads the "  NN  Class" prefix to 18 characters so that the ability column
					// lines up. For example, "   3  Fighter" is 13 characters and gets 5 spaces.
					// The loop below always runs at least once, and this guard keeps numSpaces at
					// 1 or more so the unsigned decrement cannot start from zero.
					if (dumpLen < 18)
					{
						numSpaces = (uint)(18-dumpLen);
						do
						{
							m_view.reportRich.AppendText(" ");
						} while (0 < --numSpaces);
					}

					dump = lvlInfo.GetAbilityIncreased();
					if ( null != dump )
					{
						m_view.reportRich.AppendText(" -- " + dump);
					}
					else
					{
						// Fills the ability column when no ability was raised at this level, so
						// the skills column still follows.
						m_view.reportRich.AppendText(" --    ");
					}
					m_view.reportRich.AppendText(" -- " + lvlInfo.GenerateSkillString() + "\n");
					lvlInfo = lvlInfo.Next();
				} while (null != lvlInfo);

				m_view.reportRich.AppendText("\n\n Feat Selection\n----------------\n");
				lvlInfo = m_firstLevelInfo;
				if (null != lvlInfo)
				{
					do
					{
						dump = string.Format("  {0,2:d}  ", lvlInfo.LevelNum() );
						m_view.reportRich.AppendText(dump);
						string [] featNames = lvlInfo.GetAllFeatNames();
						/// loop over the feat names
						int i=0;
						// A level with no feats still gets its number on a line of its own.
						if (0 < featNames.Length)
						{
							do
							{
								if (0 != i)
								{
									m_view.reportRich.AppendText(", ");
								}
								m_view.reportRich.AppendText(featNames[i]);
								++i;
							} while (i < featNames.Length);
						}
						m_view.reportRich.AppendText("\n");
						lvlInfo = lvlInfo.Next();
					} while (null != lvlInfo);
				}

				m_view.reportRich.AppendText("\n\n Enhancement Selection\n-----------------------\n");
				lvlInfo = m_firstLevelInfo;
				if (null != lvlInfo)
				{
					do
					{
						dump = string.Format("  {0,2:d}  ", lvlInfo.LevelNum() );
						m_view.reportRich.AppendText(dump);
						ReadOnlyCollection<EnhancementData> enhancements = lvlInfo.GetChosenEnhancements();
						/// loop over the enhancements
						int i=0;
						if (0 < enhancements.Count)
						{
							do
							{
								if (0 != i)
								{
									m_view.reportRich.AppendText(", ");
								}
								m_view.reportRich.AppendText(enhancements[i].GetName());
								++i;
							} while (i < enhancements.Count);
						}
						m_view.reportRich.AppendText("\n");
						lvlInfo = lvlInfo.Next();
					} while (null != lvlInfo);
				}
			}
		}


		public void StartOver( )
		{
			const int minAbil = 8;
			const int maxAbil = 18;

			// The 'as' cast gives null when the level chain is not disposable, and then disposal
			// is skipped.
			IDisposable oldLevels = m_firstLevelInfo as IDisposable;
			if (null != oldLevels)
			{
				oldLevels.Dispose();
			}
			m_firstLevelInfo = new LevelInfo();
			m_fileName = string.Empty;
			m_view.Text = "DDO Character Generator";	// remove the [filename] from the title bar
			LevelInfo.s_race = RaceData.FindRaceData("");
			m_view.raceCmb.SelectedIndex = -1;
			m_view.initialClassCmb.SelectedIndex = -1;
			m_view.initialClassCmb.Enabled = false;
			m_view.levellingList.Items.Clear();
			m_view.strSpin.Enabled = false;
			m_view.dexSpin.Enabled = false;
			m_view.conSpin.Enabled = false;
			m_view.intSpin.Enabled = false;
			m_view.wisSpin.Enabled = false;
			m_view.chaSpin.Enabled = false;
			// Minimum and Maximum are set before Value, so the new value of 8 lies inside the 8 to
			// 18 range the spinner accepts.
			m_view.strSpin.Minimum = m_view.dexSpin.Minimum = m_view.conSpin.Minimum = m_view.intSpin.Minimum = m_view.wisSpin.Minimum = m_view.chaSpin.Minimum = minAbil;
			m_view.strSpin.Maximum = m_view.dexSpin.Maximum = m_view.conSpin.Maximum = m_view.intSpin.Maximum = m_view.wisSpin.Maximum = m_view.chaSpin.Maximum = maxAbil;
			m_view.strSpin.Value = m_view.dexSpin.Value = m_view.conSpin.Value = m_view.intSpin.Value = m_view.wisSpin.Value = m_view.chaSpin.Value = minAbil;
			m_view.healthText.Clear();
			m_view.spellPtsText.Clear();
			m_view.skillPtsText.Clear();
			m_view.fortText.Clear();
			m_view.rflxText.Clear();
			m_view.willText.Clear();
			m_view.addLevelBtn.Enabled = false;
			m_view.editLevelBtn.Enabled = false;
			// Cleared last: resetting the spinners runs InitialStatsChanged, which marks the
			// character dirty.
			m_isDirty = false;
		}

		public void ResetProgressionTable( )
		{
		}

		/// <summary>
		/// Expected layout: "DDOCG-&lt;version&gt;", then any mix of "Race &lt;name&gt;" and
		/// "Stats;..." lines, then "Level 1". Each level is read by LoadLevel and followed by a
		/// "Level N" line or the end of file. Any other layout throws the shared exception, which
		/// is shown in a message box.
		/// </summary>
		public void Open( string fileName )
		{
			StreamReader streamIn=null;
			Exception exc = new Exception("The file is corrupted or is not a valid character file.");

			string line = null, statsLine = null;

			LevelInfo prevLvl = null;
			LevelInfo lvlInfo;
			try
			{
				streamIn = new StreamReader(fileName,System.Text.UTF8Encoding.UTF8);
				// read version string
				string firstLine = streamIn.ReadLine();
				if (!firstLine.StartsWith("DDOCG-"))
				{
					throw exc;
				}
				// The version is the text after the six-character "DDOCG-" prefix, so "DDOCG-0.5"
				// gives 0.5. It is handed to every LoadLevel call.
				float version = Convert.ToSingle(firstLine.Substring(6), System.Globalization.CultureInfo.InvariantCulture);
				/// now read the race
				while (true)
				{
					line = streamIn.ReadLine();
					if (line.StartsWith("Race "))
					{
						// The race name is everything after the first space, and it must match a
						// combo item exactly, or loading stops.
						int raceIndex = m_view.raceCmb.Items.IndexOf(line.Substring(line.IndexOf(" ") + 1));
						m_view.raceCmb.SelectedIndex = raceIndex;
						if (-1 == m_view.raceCmb.SelectedIndex)
						{
							throw exc;
						}
						RaceChanged();
						continue;
					}
					if (line.StartsWith("Stats;"))
					{
						// The stats line is only kept here. It is applied when level 1 exists to
						// receive the values.
						statsLine = line;
						continue;
					}
					break;
				}
				// success, we read past the header stuff, now we should be at level 1
				if (line.Equals("Level 1"))
				{
					// we can now read in the levels
					while (true)
					{
						lvlInfo = new LevelInfo();
						if (null != prevLvl)
						{
							lvlInfo.AttachTo(prevLvl);
						}
						else
						{
							m_firstLevelInfo = lvlInfo;
							if (null == statsLine)
							{
								throw exc;
							}
							// For example, "Stats;STR 8;DEX 10" splits into "Stats", "STR 8" and
							// "DEX 10". Index 0 is the tag, so the loop starts at 1.
							string[] statParts = statsLine.Split(';');
							for (int i=1; i<statParts.Length; ++i)
							{
								string statName = statParts[i].Substring(0,statParts[i].IndexOf(" "));
								int statValue = Convert.ToInt32(statParts[i].Substring(statParts[i].IndexOf(" ") + 1));
								if (statName == "STR")
								{
									m_view.strSpin.Value = statValue;
								}
								else if (statName == "DEX")
								{
									m_view.dexSpin.Value = statValue;
								}
								else if (statName == "CON")
								{
									m_view.conSpin.Value = statValue;
								}
								else if (statName == "INT")
								{
									m_view.intSpin.Value = statValue;
								}
								else if (statName == "WIS")
								{
									m_view.wisSpin.Value = statValue;
								}
								else if (statName == "CHA")
								{
									m_view.chaSpin.Value = statValue;
								}
								// Runs after every stat part. An unknown name changes no spinner.
								InitialStatsChanged();
							}
						}
						lvlInfo.LoadLevel(streamIn, version);
						if (null == prevLvl)
						{
							// Keeps the initial class combo in step with the class loaded for
							// level 1.
							int classIndex = m_view.initialClassCmb.Items.IndexOf(lvlInfo.GetClass().GetName());
							m_view.initialClassCmb.SelectedIndex = classIndex;
						}
						// Back to manager to skip extra newline.
						line = streamIn.ReadLine();
						// The end of the file right after a level is the only successful exit.
						// InitialStatsChanged sets the dirty flag, so the flags must be cleared
						// after the refresh, not before.
						if (null == line)
						{
							streamIn.Close();
							m_firstLevelInfo.Update();
							InitialStatsChanged();
							m_isDirty = false;
							LevelInfo tmpLvlInfo = m_firstLevelInfo;
							while (null != tmpLvlInfo)
							{
								tmpLvlInfo.SkillControlsChanged();
								tmpLvlInfo.ClearDirty();
								tmpLvlInfo = tmpLvlInfo.Next();
							}
							m_fileName = fileName;
							// Only the part after the last backslash goes in the title. For
							// example, "C:\chars\hero.ddocg" shows "hero.ddocg".
							fileName = fileName.Substring(fileName.LastIndexOf("\\") + 1);
							m_view.Text = "DDO Character Generator - [" + fileName + "]";
							m_view.saveTemplateToolStripMenuItem.Enabled = true;
							m_view.saveTemplateAsToolStripMenuItem.Enabled = true;
							m_view.addLevelBtn.Enabled = (10 > lvlInfo.LevelNum());
							break;	// no more levels, done reading
						}
						// have a line, check the format
						if (!line.StartsWith("Level "))
						{
							throw exc;
						}
						// ok, this is just a level progression, so try to parse it
						prevLvl = lvlInfo;
						continue;
					}
				}
				else
				{
					throw exc;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Failed to open character:\n\n" + e.ToString(), "Open Failed!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Close the file
				if (null != streamIn)
				{
					streamIn.Close();
				}
			}
		}

		/// <summary>
		/// Returns false when the caller should stop: the user chose Cancel, or the save failed or
		/// was cancelled. Choosing No continues without saving.
		/// </summary>
		public bool PromptToSave(string message)
		{
			if (IsDirty())
			{
				DialogResult result;
				result = MessageBox.Show("The current character has unsaved changes.\n" + message, "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					if (!Save())
					{
						// save failed cancel the message
						return false;
					}
				}
				else if (result == DialogResult.Cancel)
				{
					// user wants to cancel this whole operation
					return false;
				}
				// else user wants to continue without saving
			}
			return true;
		}

		/// <summary>
		/// With no file name yet, a save dialog asks for one, and cancelling it returns false.
		/// </summary>
		public bool Save( )
		{
			if (String.IsNullOrEmpty(m_fileName))
			{
				DialogResult result =  m_view.saveFileDialog.ShowDialog();
				if (result != DialogResult.OK)
				{
					return false;
				}
				return DoSave(m_view.saveFileDialog.FileName);
			}
			return DoSave(m_fileName);
		}

		public bool DoSave( string fileName )
		{
			string line;
			Exception backEx = null, ex = null;
			StreamWriter streamOut = null;
			LevelInfo lvlInfo;
			StatData statData;
			// An existing file becomes "<name>.bak", replacing any older backup. A failed backup
			// is only traced, and the save still goes ahead.
			if (File.Exists(fileName))
			{
				try
				{
					// remove old back file
					File.Delete(fileName + ".bak");
					// rename .DDOCG to .DDOCG.bak
					File.Move(fileName, fileName + ".bak");
				}
				catch (Exception e)
				{
					backEx = e;
					Trace.WriteLine("Backup failed: " + backEx.ToString());
				}
			}
			try
			{
				streamOut = new StreamWriter(fileName, false, UTF8Encoding.UTF8);
				// The header, race line and stats line are written in the order and format that
				// Open reads.
				line = "DDOCG-" + s_version;
				streamOut.WriteLine(line);
				line = "Race " + LevelInfo.s_race.GetName();
				streamOut.WriteLine(line);
				statData = m_firstLevelInfo.Stats();
				// Open expects "name value" pairs separated by ';' after the "Stats" tag.
				line = string.Format("Stats;STR {0:d};DEX {1:d};CON {2:d};INT {3:d};WIS {4:d};CHA {5:d}",
					(int) statData.GetStatValue("STR"), (int) statData.GetStatValue("DEX"), (int) statData.GetStatValue("CON"),
					(int) statData.GetStatValue("INT"), (int) statData.GetStatValue("WIS"), (int) statData.GetStatValue("CHA"));
				streamOut.WriteLine(line);
				// cycle through level infos, have each one to a read line, then read next or nulls
				lvlInfo = m_firstLevelInfo;
				while (null != lvlInfo)
				{
					lvlInfo.SaveLevel(streamOut);
					lvlInfo = lvlInfo.Next();
				}
				// cycle through again to clear dirty bits
				lvlInfo = m_firstLevelInfo;
				while (null != lvlInfo)
				{
					lvlInfo.ClearDirty();
					lvlInfo = lvlInfo.Next();
				}
				// all done, write the file
				streamOut.Close();
				m_isDirty = false;
				m_fileName = fileName;
				// cut out just the filename from the path
				fileName = fileName.Substring(fileName.LastIndexOf("\\") + 1);
				m_view.Text = "DDO Character Generator - [" + fileName + "]";
			}
			catch (Exception e)
			{
				ex = e;
				MessageBox.Show("Failed to save character:\n\n" + ex.ToString(), "Save Failed!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Close the file
				if (null != streamOut)
				{
					streamOut.Close();
				}
				return false;
			}
			return true;
		}

		public void Exit( )
		{
			Application.Exit();
		}

		#endregion Public Methods
		#region Private Methods

		/// <summary>
		/// In the order of RaceData.m_statMods: STR DEX CON INT WIS CHA.
		/// </summary>
		private NumericUpDown[] GetAbilitySpins( )
		{
			return new NumericUpDown[] { m_view.strSpin, m_view.dexSpin, m_view.conSpin, m_view.intSpin, m_view.wisSpin, m_view.chaSpin };
		}

		#endregion Private Methods
		#region Data Members and Functions

		/// <summary>
		/// The character is dirty if the manager's own flag or any level's flag is set.
		/// </summary>
		public bool IsDirty()
		{
			if (m_isDirty)
			{
				return true;
			}
			LevelInfo lvlInfo = m_firstLevelInfo;
			if (null != lvlInfo)
			{
				do
				{
					if (lvlInfo.IsDirty())
					{
						return true;
					}
					lvlInfo = lvlInfo.Next();
				} while (null != lvlInfo);
			}
			return false;
		}

		#region Construction and Destruction

		protected Manager()
		{
			m_isDirty = false;
		}

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion IDisposable Members

		#endregion Construction and Destruction

		protected static Manager m_pInst = null;
		#endregion Data Members and Functions
		/// <summary>
		/// Written into every saved file and read back by Open as a float, so it must stay a plain
		/// number.
		/// </summary>
		protected static string s_version = "0.5";
		/// <summary>
		/// The points to buy the six base scores with, and what a base score of 8, 9 ... 18 costs.
		/// </summary>
		protected const int s_statPoints = 28;
		protected static readonly int[] s_pointCost = { 0, 1, 2, 3, 4, 5, 6, 8, 10, 13, 16 };
		protected MainForm m_view;		// the one and only GUI object
		protected LevelInfo m_firstLevelInfo;
		protected string m_fileName;
		protected bool m_isDirty;
	}
}
