using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CharGen;
using Xunit;

namespace CharGen.Tests
{
    public class LevelTests
    {
        // STR DEX CON INT WIS CHA
        static readonly int[] s_fighter = { 16, 12, 14, 12, 10, 8 };

        [Fact]
        public void RaceAndFirstClassFillLevelOne()
        {
            App.Character("Human", "Fighter", s_fighter);
            LevelInfo lvl = App.Level(1);
            lvl.Update();   // however often it runs

            Assert.Equal(12, lvl.Stats().GetStatValue("HLTH"));       // 10 + CON 14
            Assert.Equal(16, lvl.Stats().GetStatValue("SKPT"));       // (2 + INT 12 + human 1) x 4
            Assert.Equal(1, lvl.Stats().GetStatValue("BaB"));
            Assert.Equal(2, (int)lvl.Stats().GetStatValue("FORT"));
            Assert.Equal(0, (int)lvl.Stats().GetStatValue("WILL"));
            Assert.Equal("2 Feats + 1 FtrFeat", lvl.GenerateFeatCountString());
        }

        [Fact]
        public void AddedLevelFollowsTheLevelBefore()
        {
            MainForm view = App.Character("Human", "Fighter", s_fighter);
            App.AddLevel();
            LevelInfo lvl = App.Level(2);

            Assert.Equal(24, lvl.Stats().GetStatValue("HLTH"));
            Assert.Equal(4, lvl.Stats().GetStatValue("SKPT"));
            Assert.Equal(2, lvl.Stats().GetStatValue("BaB"));
            Assert.Equal(3, (int)lvl.Stats().GetStatValue("FORT"));
            Assert.Equal("1 FtrFeat", lvl.GenerateFeatCountString());
            Assert.Equal(new[] { "24", "+2" }, new[] { App.Row(view, 2, 2), App.Row(view, 2, 4) });
        }

        [Fact]
        public void EditLevelCancelKeepsTheLevelAndOkTakesTheChange()
        {
            MainForm view = App.Character("Human", "Fighter", s_fighter);
            App.AddLevel();

            App.EditLevel(2, (lvl, dlg) => { dlg.jumpSpin.Value = 1; App.ChooseFeat(lvl, "Toughness"); }, DialogResult.Cancel);
            Assert.Equal("(4 pts left) ", App.Row(view, 2, 6));
            Assert.Empty(App.Level(2).GetAllFeatNames());

            App.EditLevel(2, (lvl, dlg) => dlg.jumpSpin.Value = 1, DialogResult.OK);
            Assert.Equal("(3 pts left) Jump^1(=4)", App.Row(view, 2, 6));
        }

        [Fact]
        public void ChosenFeatCountsUntilRemoved()
        {
            MainForm view = App.Character("Human", "Fighter", s_fighter);
            App.AddLevel();

            App.EditLevel(1, (lvl, dlg) => App.ChooseFeat(lvl, "Toughness"), DialogResult.OK);
            Assert.Equal(new[] { "Toughness" }, App.Level(1).GetAllFeatNames());
            Assert.Equal("27", App.Row(view, 2, 2));

            App.EditLevel(1, (lvl, dlg) =>
            {
                dlg.chosenFeatsList.SelectedItem = "Toughness";
                lvl.RemoveFeatButtonClicked();
            }, DialogResult.OK);
            Assert.Empty(App.Level(1).GetAllFeatNames());
            Assert.Equal("24", App.Row(view, 2, 2));

            // Two fighter feats in general slots: one moves up to the freed fighter slot, the
            // other stays where it was.
            App.EditLevel(1, (lvl, dlg) =>
            {
                foreach (string feat in new[] { "Toughness", "Improved Initiative", "Power Attack" })
                    App.ChooseFeat(lvl, feat);
                dlg.chosenFeatsList.SelectedItem = "Toughness";
                lvl.RemoveFeatButtonClicked();
            }, DialogResult.OK);
            Assert.Equal(new[] { "Improved Initiative", "Power Attack" }, App.Level(1).GetAllFeatNames());

            // Windows asks an owner-drawn list with nothing to draw for item -1.
            ListBox feats = App.Dialog(App.Level(1)).featsList;
            using (Graphics g = feats.CreateGraphics())
                typeof(ListBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(feats, new object[] { new DrawItemEventArgs(g, feats.Font, Rectangle.Empty, -1, DrawItemState.None) });
        }

        [Fact]
        public void FeatTakenOnAnEarlierLevelIsNotOfferedAgain()
        {
            App.Character("Human", "Fighter", s_fighter);
            App.EditLevel(1, (lvl, dlg) => App.ChooseFeat(lvl, "Toughness"), DialogResult.OK);
            App.AddLevel();
            App.AddLevel();

            foreach (int number in new[] { 2, 3 })
            {
                var offered = App.Dialog(App.Level(number)).featListItemBindingSource.Cast<FeatListItem>();
                Assert.DoesNotContain("Toughness", offered.Select(item => item.feat.GetName()));
            }
        }

        [Fact]
        public void FeatWithAnUnmetPrerequisiteIsNotChoosable()
        {
            App.Character("Human", "Fighter");
            App.AddLevel();
            LevelInfo first = App.Level(1), second = App.Level(2);
            bool Can(LevelInfo lvl, string prereq) => lvl.CanChoseFeat(new FeatData("Test;;" + prereq + ";;;;"));

            Assert.False(Can(second, "STR 13"));
            Assert.False(Can(second, "\"Power Attack\""));
            Assert.False(Can(second, "Class Fighter 4"));
            Assert.True(Can(second, "Class Fighter 2"));
            Assert.False(Can(second, "Race Dwarf Elf"));
            Assert.True(Can(second, "Race Elf Human"));
            Assert.False(Can(second, "SpellLvl 1"));
            Assert.False(Can(second, "Level 3"));
            Assert.False(Can(second, "Level 1 only"));
            Assert.True(Can(first, "Level 1 only"));
        }

        [Fact]
        public void EnhancementsFollowRaceClassAndTier()
        {
            App.Character("Human", "Fighter", s_fighter);
            LevelInfo first = App.Level(1);
            first.UpdateEnhancementsTab();
            string[] offered = App.Dialog(first).enhanceList.Items.Cast<string>().ToArray();
            Assert.Contains("Human Versatility I", offered);
            Assert.Contains("Fighter Toughness I", offered);
            Assert.DoesNotContain("Dwarven Endurance I", offered);
            Assert.DoesNotContain("Fighter Toughness II", offered);

            App.AddLevel();
            App.AddLevel();
            LevelInfo third = App.Level(3);
            third.UpdateEnhancementsTab();
            offered = App.Dialog(third).enhanceList.Items.Cast<string>().ToArray();
            Assert.Contains("Fighter Toughness II", offered);
            Assert.DoesNotContain("Fighter Toughness I", offered);

            App.ChooseEnhancement(third, "Fighter Toughness II");
            App.AddLevel();
            App.ChooseEnhancement(App.Level(4), "Stalwart Defense I");
            Assert.Equal(new[] { "Stalwart Defense I" }, App.Level(4).GetChosenEnhancements().Select(e => e.GetName()));

            // A one-word name ending in a capital X is offered and described like any other.
            EnhancementData dex = new EnhancementData("DEX;;0;;0;;;;+1 Dexterity.");
            EnhancementData.Add(dex);
            try
            {
                App.Level(4).UpdateEnhancementsTab();
                App.Dialog(App.Level(4)).enhanceList.SelectedItem = "DEX";
                Assert.EndsWith("Replaces:  ", App.Dialog(App.Level(4)).enhanceDescText.Text);
            }
            finally
            {
                EnhancementData.GetAllEnhancements().Remove(dex);
            }
        }

        [Fact]
        public void ChangingClassDropsItsEnhancements()
        {
            App.Character("Human", "Fighter", s_fighter);
            App.EditLevel(1, (lvl, dlg) =>
            {
                App.ChooseEnhancement(lvl, "Fighter Toughness I");
                App.ChooseEnhancement(lvl, "Human Versatility I");
                dlg.classCmb.SelectedItem = "Rogue";
            }, DialogResult.OK);

            Assert.Equal(new[] { "Human Versatility I" }, App.Level(1).GetChosenEnhancements().Select(e => e.GetName()));
        }

        [Fact]
        public void RanksPastANewClassCapLeaveNoNegativeRanks()
        {
            MainForm view = App.Character("Elf", "Rogue", 14, 14, 6, 8);
            App.EditLevel(1, (lvl, dlg) => { dlg.hideSpin.Value = 2; dlg.concentrationSpin.Value = 1; dlg.disableSpin.Value = 3; }, DialogResult.OK);
            App.AddLevel((lvl, dlg) => dlg.classCmb.SelectedItem = "Fighter");

            // Disable Device is cross-class for a Fighter: level 2's cap of 2.5 ranks is below level 1's 3.
            Assert.StartsWith("(1 pt left) ", App.Row(view, 2, 6));
            Assert.Equal(0, App.Dialog(App.Level(2)).disableSpin.Value);
        }

        [Fact]
        public void AbilityIncreaseCarriesToLaterLevels()
        {
            App.Character("Human", "Fighter", s_fighter);
            App.AddLevel();
            App.AddLevel();
            App.AddLevel((lvl, dlg) => dlg.abilityIncCmb.SelectedItem = "STR");
            App.AddLevel();

            Assert.Equal(new float[] { 16, 17, 17 }, new[] { 3, 4, 5 }.Select(n => App.Level(n).Stats().GetStatValue("STR")));
        }

        [Fact]
        public void FeatsViewModesChangeTheProgressionRow()
        {
            MainForm view = App.Character("Human", "Fighter", s_fighter);
            App.EditLevel(1, (lvl, dlg) => App.ChooseFeat(lvl, "Toughness"), DialogResult.OK);

            Assert.Equal("(2 Feats left), Toughness, Simple Weapon Proficiency, Martial Weapon Proficiency, Heavy Armor Proficiency", App.Row(view, 1, 7));
            App.Click(view, "hideFreeFeatsToolStripMenuItem");
            Assert.Equal("(2 Feats left), Toughness", App.Row(view, 1, 7));
            App.Click(view, "showUnfilledSlotsOnlyToolStripMenuItem");
            Assert.Equal("(2 Feats left)", App.Row(view, 1, 7));
            App.Click(view, "showAllToolStripMenuItem");
            Assert.Contains("Martial", App.Row(view, 1, 7));
        }
    }
}
