using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CharGen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MainForm loaded.  Initialize stuff.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // A null result leaves raceCmb empty. The form still opens, but no race can be picked.
            string[] raceNames = RaceData.GetRaceNames();

            if (raceNames != null)
                raceCmb.Items.AddRange(raceNames);

            string[] classNames = ClassData.GetClassNames();

            if (classNames != null)
                initialClassCmb.Items.AddRange(classNames);
        }

        /// <summary>
        /// A Race was chosen from the dropdown in Initial Statistics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void raceCmb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, not when SelectedIndex is set
            // in code. Loading a character therefore does not re-run RaceChanged.
            Manager.GetInstance().RaceChanged();
        }

        /// <summary>
        /// A Class was chosen from the dropdown in Initial Statistics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void initialClassCmb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // As with race, only a user choice reaches InitialClassChanged.
            Manager.GetInstance().InitialClassChanged();
        }
        
        /// <summary>
        /// Attribute spinnner control value changed in Initial Statistics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitialStatsChanged(object sender, EventArgs e)
        {
            // ValueChanged also fires when a spinner's Value is set in code, so setting several
            // spinners calls InitialStatsChanged once per spinner.
            Manager.GetInstance().InitialStatsChanged();
        }

        /// <summary>
        /// Add a level was clicked from the Level Progression tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addLevelBtn_Click(object sender, EventArgs e)
        {
            Manager.GetInstance().AddLevel();

            // Select the newly-added level
            if (levellingList.SelectedIndices.Count > 0)
            {
                levellingList.SelectedIndices.Clear();
                // The new level is taken to be the last row, so this relies on AddLevel appending
                // one row to levellingList. Clearing first keeps exactly one row selected, since
                // MultiSelect is off.
                levellingList.SelectedIndices.Add(levellingList.Items.Count - 1);
            }
            else
                levellingList.SelectedIndices.Add(levellingList.Items.Count - 1);
        }

        /// <summary>
        /// A level was selected from the list of levels in Level Progression
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void levellingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enable/disable the Edit button
            editLevelBtn.Enabled = levellingList.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Edit a level button was clicked from the Level Progression tab.  Edit the selected level.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editLevelBtn_Click(object sender, EventArgs e)
        {
            // The row index is captured before EditLevel runs so the same row can be reselected
            // afterwards. This handler also serves DoubleClick, and it assumes a row is selected.
            int selectedLevel = levellingList.SelectedIndices[0];

            // The current level being edited will be the one selected in the listview
            Manager.GetInstance().EditLevel(levellingList.SelectedIndices[0] + 1);

            // Reselect the item in the listview upon return
            if (levellingList.SelectedIndices.Count > 0)
            {
                // List rows are 0-based and level numbers are 1-based, so row 0 is edited as level
                // 1. The stored row index is restored here, not the level number.
                levellingList.SelectedIndices.Clear();
                levellingList.SelectedIndices.Add(selectedLevel);
            }
            else
                levellingList.SelectedIndices.Add(selectedLevel);
        }

        /// <summary>
        /// A tab has been selected on the main screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Update progression table before switching to that tab
            if (e.TabPageIndex == 1)
                Manager.GetInstance().UpdateProgressionTable();
            else if (e.TabPageIndex == 2)
                Manager.GetInstance().GenerateFinalReport();
        }

        /// <summary>
        /// The three Feats view items act as a radio group, and each handler checks only its own
        /// item. Because s_viewMode is static, the setting is shared by every LevelInfo and
        /// survives StartOver.
        /// </summary>
        private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tell level info what to hide
            LevelInfo.s_viewMode = LevelInfo.ViewMode.ShowAll;
            showAllToolStripMenuItem.Checked = true;
            hideFreeFeatsToolStripMenuItem.Checked = false;
            showUnfilledSlotsOnlyToolStripMenuItem.Checked = false;

            // The table is rebuilt at once so the new filter shows without switching tabs.
            Manager.GetInstance().UpdateProgressionTable();
        }

        private void hideFreeFeatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tell level info what to hide
            LevelInfo.s_viewMode = LevelInfo.ViewMode.HideFreeFeats;
            showAllToolStripMenuItem.Checked = false;
            hideFreeFeatsToolStripMenuItem.Checked = true;
            showUnfilledSlotsOnlyToolStripMenuItem.Checked = false;

            Manager.GetInstance().UpdateProgressionTable();
        }

        private void showUnfilledSlotsOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tell level info what to hide
            LevelInfo.s_viewMode = LevelInfo.ViewMode.ShowUnfilledOnly;
            showAllToolStripMenuItem.Checked = false;
            hideFreeFeatsToolStripMenuItem.Checked = false;
            showUnfilledSlotsOnlyToolStripMenuItem.Checked = true;

            Manager.GetInstance().UpdateProgressionTable();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutDlg dlg = new AboutDlg())
                dlg.ShowDialog();
        }

        private void newTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prompt for save if necessary
            if (Manager.GetInstance().PromptToSave("Save changes before creating a new character?"))
            {
                // Switching to tab 0 before StartOver means no progression table or report is
                // rebuilt for a character that is about to be discarded.
                tabControl1.SelectedIndex = 0;
                Manager.GetInstance().StartOver();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit is left to Manager, so closing may still go through MainForm_FormClosing and
            // its save prompt.
            Manager.GetInstance().Exit();
        }

        private void openTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prompt for save if necessary
            if (Manager.GetInstance().PromptToSave("Save changes before opening another character?"))
            {            
                DialogResult dlg = openFileDialog.ShowDialog();

                if (dlg == DialogResult.OK)
                {
                    // Load that template
                    tabControl1.SelectedIndex = 0;
                    // StartOver runs before Open so the file loads into a blank character, not on
                    // top of the current one.
                    Manager.GetInstance().StartOver();
                    Manager.GetInstance().Open(openFileDialog.FileName);
                }
            }
        }
        private void saveTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Manager.GetInstance().Save();
        }

        private void saveTemplateAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As does not call PromptToSave. Cancelling the dialog leaves the character and
            // its file unchanged.
            DialogResult dlg = saveFileDialog.ShowDialog();

            if (dlg == DialogResult.OK)
            {
                Manager.GetInstance().DoSave(saveFileDialog.FileName);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompt for save before terminating if the character has been modified
            if (!Manager.GetInstance().PromptToSave("\nSave before exiting?"))
                e.Cancel = true;
        }
    }
}
