using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Zalvalor.Tests
{
    /// <summary>
    /// Language, auto download and programming profiles
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void Language_SwitchesTexts_UnknownGivesEnglish()
        {
            Language language = new Language();

            language.set("German");
            Assert.Equal("german", language.SelectedLanguage);
            Assert.Equal("Einstellungen speichern", language.save_settings);

            language.set("klingon");
            Assert.Equal("english", language.SelectedLanguage);
            Assert.Equal("Save settings", language.save_settings);
        }

        [Fact]
        public void Language_ChosenInTheMenu_IsSavedAndTheWindowSpeaksIt()
        {
            FormManager form = TestLogger.ShowManager();
            TestLogger.WhenShown<Form>(box => box.Close());

            TestLogger.Call(form, "LanguageClicked", TestLogger.Get<ToolStripMenuItem>(form, "italianToolStripMenuItem"), null);
            form.Close();

            Assert.Equal("italian", Properties.Settings.Default.language);
            FormManager restarted = TestLogger.ShowManager();
            Assert.Equal("Salva impostazioni", TestLogger.Get<Button>(restarted, "btn_SaveSetting").Text);
            Assert.Equal(CheckState.Checked, TestLogger.Get<ToolStripMenuItem>(restarted, "italianToolStripMenuItem").CheckState);
            restarted.Close();
            Properties.Settings.Default.language = "english";
            Properties.Settings.Default.Save();
        }

        [Fact]
        public void AutoDownload_SavesLocationAndSwitch_AndTheMainWindowShowsThem()
        {
            FormManager form = TestLogger.ShowManager();
            TestLogger.WhenShown<AutoDownloadSettings>(dialog =>
            {
                TestLogger.Get<TextBox>(dialog, "txt_Path").Text = "/tmp/exports";
                TestLogger.Get<CheckBox>(dialog, "chk_Enabled").Checked = true;
                TestLogger.Call(dialog, "btn_Save_Click", null, null);
            });

            TestLogger.Call(form, "autoDownloadToolStripMenuItem_Click", null, null);

            Assert.Equal("/tmp/exports", Properties.Settings.Default.autodownload_path);
            Assert.True(Properties.Settings.Default.autodownload_enabled);
            Assert.Equal("Download Location : /tmp/exports", TestLogger.Get<Label>(form, "downloadLocation_lbl").Text);
            Assert.Equal("ON", TestLogger.Get<Label>(form, "autodownloadEnabled_lbl").Text);
            form.Close();
            Properties.Settings.Default.autodownload_enabled = false;
        }

        [Fact]
        public void Profiles_AddedInTheEditor_AreKept_AndFillTheFormWhenSelected()
        {
            ProgrammingProfileCollection.List.Clear();
            ProgrammingProfileCollection.PersistList();
            new TestLogger(DeviceSystemStates.READY).Attach();
            FormManager form = TestLogger.ShowManager();
            TestLogger.WhenShown<FormProfileEditor>(editor =>
            {
                TestLogger.Call(editor, "link_AddNewProfile_LinkClicked", null, null);
                TestLogger.Get<TextBox>(editor, "txt_ProfileName").Text = "Pharma";
                TestLogger.Get<TextBox>(editor, "txt_CommentFirstRow").Text = "Cold chain";
                TestLogger.Get<NumericUpDown>(editor, "nud_StartDelay").Value = 30;
                TestLogger.Call(editor, "Btn_SaveProfile_Click", null, null);
                editor.Close();
            });

            TestLogger.Call(form, "EditToolStripMenuItem_Click", null, null);

            ProgrammingProfileCollection.PopulateList();
            ProgrammingProfile profile = Assert.Single(ProgrammingProfileCollection.List);
            Assert.Equal("Pharma", profile.Name);
            Assert.Equal("Cold chain", profile.CommentFirstRow);
            ToolStripItem item = TestLogger.Get<ToolStripMenuItem>(form, "selectProfileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single();
            Assert.Equal("Pharma", item.Text);
            TestLogger.Call(form, "ProfileSetting_Click", item, null);
            Assert.Equal("Cold chain", TestLogger.Get<TextBox>(form, "txt_CommentFirstRow").Text);
            Assert.Equal(30, TestLogger.Get<NumericUpDown>(form, "nud_StartDelay").Value);
            form.Close();
        }

        [Fact]
        public void Profile_Selected_SaveSettingsWritesItsStartDelayAndUnit()
        {
            new TestLogger(DeviceSystemStates.READY).Attach();
            ProgrammingProfileCollection.List = new List<ProgrammingProfile> { new ProgrammingProfile("Fish") { DegF_Checked = true, StartDelay = 15, LifeByInterval_Checked = true, Interval = TimeSpan.FromMinutes(5) } };
            ProgrammingProfileCollection.PersistList();
            FormManager form = TestLogger.ShowManager();

            TestLogger.Call(form, "ProfileSetting_Click", TestLogger.Get<ToolStripMenuItem>(form, "selectProfileToolStripMenuItem").DropDownItems[0], null);
            TestLogger.Call(form, "saveSettings_Click", null, null);
            form.Close();

            Device device = TestLogger.Connect();
            Assert.Equal(TimeSpan.FromMinutes(15), device.StartDelay);
            Assert.Equal(TempMU.FAHRENHEIT, device.TempMU);
        }

        [Fact]
        public void Profiles_DeletedInTheEditor_AreGone_NotAnotherOfTheSameName()
        {
            ProgrammingProfile other = new ProgrammingProfile("Old");
            ProgrammingProfileCollection.List.Clear();
            ProgrammingProfileCollection.List.Add(new ProgrammingProfile("Old"));
            ProgrammingProfileCollection.List.Add(other);
            ProgrammingProfileCollection.PersistList();
            FormProfileEditor editor = new FormProfileEditor();
            ComboBox combo = TestLogger.Get<ComboBox>(editor, "combo_ProgrammingProfiles");
            combo.SelectedIndex = 0;
            TestLogger.Call(editor, "Combo_ProgrammingProfiles_SelectedIndexChanged", combo, null);
            TestLogger.Get<CheckBox>(editor, "chk_EnableDelete").Checked = true;

            TestLogger.Call(editor, "Btn_SaveProfile_Click", null, null);

            ProgrammingProfileCollection.PopulateList();
            Assert.Equal(other.Id, Assert.Single(ProgrammingProfileCollection.List).Id);
        }

        [Fact]
        public void ProfileEditor_SwitchedToFahrenheit_ConvertsEveryAlarm_WithinTheControlsRange()
        {
            ProgrammingProfileCollection.List = new List<ProgrammingProfile> { new ProgrammingProfile("Hot") { AlarmHH_Checked = true, AlarmHH = 60, AlarmH_Checked = true, AlarmH = 50 } };
            FormProfileEditor editor = new FormProfileEditor();
            ComboBox combo = TestLogger.Get<ComboBox>(editor, "combo_ProgrammingProfiles");
            combo.SelectedIndex = 0;
            TestLogger.Call(editor, "Combo_ProgrammingProfiles_SelectedIndexChanged", combo, null);

            TestLogger.Get<RadioButton>(editor, "radio_DegF").Checked = true;

            // 140 °F is past the control's 125
            Assert.Equal(125, TestLogger.Get<NumericUpDown>(editor, "nud_AlarmHH").Value);
            Assert.Equal(122, TestLogger.Get<NumericUpDown>(editor, "nud_AlarmH").Value);
        }

        [Fact]
        public void Profiles_AtMostTwenty()
        {
            ProgrammingProfileCollection.List = Enumerable.Range(0, 20).Select(i => new ProgrammingProfile("P" + i)).ToList();
            FormProfileEditor editor = new FormProfileEditor();

            TestLogger.Call(editor, "link_AddNewProfile_LinkClicked", null, null);

            Assert.Equal(new Language().profile_list_full, TestLogger.Get<Label>(editor, "label_Status").Text);
            Assert.Equal(20, ProgrammingProfileCollection.List.Count);
        }

        [Fact]
        public void Profile_Decoded_KeepsItsValues_AndTheMinimumInterval()
        {
            ProgrammingProfile profile = new ProgrammingProfile("Name;with:delimiters") { Interval = TimeSpan.FromSeconds(2), AlarmH = 8, CommentSecondRow = "Row;2" };

            ProgrammingProfile decoded = ProgrammingProfile.FromEncodedProfile(profile.EncodeProperties());

            Assert.Equal(profile.Id, decoded.Id);
            Assert.Equal("Name;with:delimiters", decoded.Name);
            Assert.Equal("Row;2", decoded.CommentSecondRow);
            Assert.Equal(8, decoded.AlarmH);
            Assert.Equal(ProgrammingProfile.MINIMUM_INTERVAL, decoded.Interval);
        }
    }
}
