using System.IO;
using System.Windows.Forms;
using CharGen;
using Xunit;

namespace CharGen.Tests
{
    public class ManagerTests
    {
        [Fact]
        public void RaceEnablesTheClassAndMovesTheSpinners()
        {
            MainForm view = App.Start();
            Assert.False(view.initialClassCmb.Enabled || view.conSpin.Enabled);

            view.raceCmb.SelectedItem = "Dwarf";
            App.Mgr.RaceChanged();
            Assert.True(view.initialClassCmb.Enabled && view.strSpin.Enabled && view.chaSpin.Enabled);
            Assert.Equal(new decimal[] { 10, 20, 10 }, new[] { view.conSpin.Minimum, view.conSpin.Maximum, view.conSpin.Value });
            Assert.Equal(new decimal[] { 6, 16, 6 }, new[] { view.chaSpin.Minimum, view.chaSpin.Maximum, view.chaSpin.Value });

            // The base scores, and so the points spent, stay when the race changes.
            view.conSpin.Value = 12;
            view.raceCmb.SelectedItem = "Elf";
            App.Mgr.RaceChanged();
            Assert.Equal(new decimal[] { 6, 16, 8 }, new[] { view.conSpin.Minimum, view.conSpin.Maximum, view.conSpin.Value });
            Assert.Equal(new decimal[] { 8, 18, 8 }, new[] { view.chaSpin.Minimum, view.chaSpin.Maximum, view.chaSpin.Value });
            Assert.Equal("26", view.statPtsLeftText.Text);
        }

        [Fact]
        public void RaisingAnAbilityShowsModifierCostAndPointsLeft()
        {
            MainForm view = App.Character("Dwarf", "Fighter", 8, 8, 14);

            // CON 14 is a base score of 12 for a dwarf.
            Assert.Equal(new[] { "2", "1", "24" }, new[] { view.conModifierText.Text, view.conIncrementText.Text, view.statPtsLeftText.Text });
        }

        [Theory]
        [InlineData(13, "1", "23")]
        [InlineData(14, "2", "22")]
        [InlineData(17, "3", "15")]
        [InlineData(18, "", "12")]
        public void PointCostsAtTheEdges(int str, string costToRaise, string pointsLeft)
        {
            MainForm view = App.Character("Human", "Fighter", str);
            Assert.Equal(new[] { costToRaise, pointsLeft }, new[] { view.strIncrementText.Text, view.statPtsLeftText.Text });
        }

        [Fact]
        public void FirstClassFillsHealthPointsAndSaves()
        {
            MainForm view = App.Character("Human", "Cleric", 10, 10, 12, 8, 14, 10);

            Assert.Equal(new[] { "9", "22", "8" }, new[] { view.healthText.Text, view.spellPtsText.Text, view.skillPtsText.Text });
            Assert.Equal(new[] { "2", "0", "2", "0" }, new[] { view.fortText.Text, view.rflxText.Text, view.willText.Text, view.babText.Text });
        }

        static MainForm Hero()
        {
            MainForm view = App.Character("Dwarf", "Fighter", 14, 8, 12, 12, 8, 6);
            App.EditLevel(1, (lvl, dlg) =>
            {
                dlg.jumpSpin.Value = 1;
                App.ChooseFeat(lvl, "Toughness");
                App.ChooseEnhancement(lvl, "Fighter Toughness I");
            }, DialogResult.OK);
            App.AddLevel((lvl, dlg) =>
            {
                dlg.swimSpin.Value = 1;
                App.ChooseFeat(lvl, "Weapon Focus");
                App.ChooseEnhancement(lvl, "Dwarven Endurance I");
            });
            return view;
        }

        [Fact]
        public void SavedCharacterOpensAsItWasSaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string saved = Path.Combine(dir, "hero.char"), again = Path.Combine(dir, "again.char");
            MainForm view = Hero();
            Assert.True(App.Mgr.DoSave(saved));

            App.Mgr.StartOver();
            App.Mgr.Open(saved);
            Assert.False(App.Mgr.IsDirty());
            Assert.True(view.addLevelBtn.Enabled);
            Assert.Equal(new[] { "Dwarf", "Fighter" }, new[] { view.raceCmb.Text, view.initialClassCmb.Text });
            Assert.True(App.Mgr.DoSave(again));
            Assert.Equal(File.ReadAllText(saved), File.ReadAllText(again));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void NewCharacterAfterASaveStartsClean()
        {
            string file = Path.GetTempFileName();
            MainForm view = Hero();
            Assert.True(App.Mgr.DoSave(file));
            App.Mgr.UpdateProgressionTable();

            App.Click(view, "newTemplateToolStripMenuItem");
            Assert.Equal(new[] { "", "", "28" }, new[] { view.raceCmb.Text, view.initialClassCmb.Text, view.statPtsLeftText.Text });
            Assert.Empty(view.levellingList.Items);
            Assert.False(App.Mgr.IsDirty());
            File.Delete(file);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndCancelKeepsTheWindow()
        {
            MainForm view = Hero();
            string prompt = null;
            App.Answer<Form>(box => prompt = box.Text, DialogResult.Cancel);
            view.Close();

            Assert.Equal("Save Changes?", prompt);
            Assert.True(view.Visible && App.Mgr.IsDirty());
            Assert.Equal(new[] { "Toughness" }, App.Level(1).GetAllFeatNames());
        }

        [Fact]
        public void FinalReportListsEveryLevel()
        {
            MainForm view = Hero();
            App.AddLevel();
            App.AddLevel((lvl, dlg) => dlg.abilityIncCmb.SelectedItem = "STR");
            App.Mgr.GenerateFinalReport();
            string report = view.reportRich.Text;

            Assert.Contains("  STR     14\n  DEX      8\n  CON     12\n", report);
            Assert.Contains("   1  Fighter      --     -- Jump^1(=3), Search(=3)\n", report);
            Assert.Contains("   2  Fighter      --     -- Swim^1(=3)\n", report);
            Assert.Contains("   4  Fighter      -- STR -- \n", report);
            Assert.Contains("   1  Toughness\n   2  Weapon Focus\n", report);
            Assert.Contains("   1  Fighter Toughness I\n   2  Fighter Toughness I, Dwarven Endurance I\n", report);
        }
    }
}
