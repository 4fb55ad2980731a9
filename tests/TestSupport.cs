using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CharGen;
using Xunit;

// The program keeps its data and its Manager in statics and is a single-threaded forms program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CharGen.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, on the shipped data files, and drives its
    /// windows. Modal dialogs are answered from Application.Idle, so no test waits on one.
    /// </summary>
    static class App
    {
        static bool s_loaded;

        public static Manager Mgr => Manager.GetInstance();

        /// <summary>
        /// A fresh main window handed to the Manager, with a blank character.
        /// </summary>
        public static MainForm Start()
        {
            if (!s_loaded)
            {
                // LoadDataFiles reads the .data files from the working directory.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                Mgr.LoadDataFiles();
                s_loaded = true;
            }
            LevelInfo.s_viewMode = LevelInfo.ViewMode.ShowAll;
            MainForm view = new MainForm();
            Mgr.SetView(view);
            view.Show();    // runs MainForm_Load, which fills the race and class lists
            Mgr.StartOver();
            return view;
        }

        /// <summary>
        /// Picks the race and the first class, and sets the six ability spinners (with the race's
        /// modifiers) in the order STR DEX CON INT WIS CHA.
        /// </summary>
        public static MainForm Character(string race, string cls, params int[] abilities)
        {
            MainForm view = Start();
            view.raceCmb.SelectedItem = race;
            Mgr.RaceChanged();
            NumericUpDown[] spins = { view.strSpin, view.dexSpin, view.conSpin, view.intSpin, view.wisSpin, view.chaSpin };
            for (int i = 0; i < abilities.Length; ++i)
                spins[i].Value = abilities[i];
            view.initialClassCmb.SelectedItem = cls;
            Mgr.InitialClassChanged();
            return view;
        }

        public static LevelInfo Level(int number)
        {
            LevelInfo lvl = Get<LevelInfo>(Mgr, "m_firstLevelInfo");
            while (lvl != null && lvl.LevelNum() != number)
                lvl = lvl.Next();
            return lvl;
        }

        public static AddLevelDlg Dialog(LevelInfo lvl) => Get<AddLevelDlg>(lvl, "m_dlg");

        /// <summary>
        /// Adds a level through Add Level, answering its dialog with edit and OK.
        /// </summary>
        public static void AddLevel(Action<LevelInfo, AddLevelDlg> edit = null)
        {
            Answer<AddLevelDlg>(dlg => edit?.Invoke(Get<LevelInfo>(dlg, "m_parent"), dlg), DialogResult.OK);
            Mgr.AddLevel();
        }

        public static void EditLevel(int number, Action<LevelInfo, AddLevelDlg> edit, DialogResult result)
        {
            Answer<AddLevelDlg>(dlg => edit(Get<LevelInfo>(dlg, "m_parent"), dlg), result);
            Mgr.EditLevel(number);
        }

        /// <summary>
        /// Runs edit on the next form of type T that shows, then closes it with result.
        /// </summary>
        public static void Answer<T>(Action<T> edit, DialogResult result) where T : Form
        {
            EventHandler answer = null;
            answer = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    T dlg = form as T;
                    if (dlg != null && dlg.Visible && dlg.Modal)
                    {
                        Application.Idle -= answer;
                        edit(dlg);
                        dlg.DialogResult = result;
                        return;
                    }
                }
            };
            Application.Idle += answer;
        }

        public static void ChooseFeat(LevelInfo lvl, string name)
        {
            Dialog(lvl).featsList.SelectedItem = FindItem(Dialog(lvl).featsList, name);
            lvl.AddFeatButtonClicked();
        }

        public static void ChooseEnhancement(LevelInfo lvl, string name)
        {
            lvl.UpdateEnhancementsTab();
            Dialog(lvl).enhanceList.SelectedItem = name;
            lvl.AddEnhanceButtonClicked();
        }

        /// <summary>
        /// The text of a progression table row's column.
        /// </summary>
        public static string Row(MainForm view, int level, int column) => view.levellingList.Items[level - 1].SubItems[column].Text;

        public static void Click(Form form, string menuItem) => Get<ToolStripMenuItem>(form, menuItem).PerformClick();

        static object FindItem(ListBox list, string name)
        {
            foreach (object item in list.Items)
            {
                if (item.ToString() == name)
                    return item;
            }
            throw new ArgumentException(name + " is not offered");
        }

        public static T Get<T>(object obj, string field)
        {
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, field);
        }
    }
}
