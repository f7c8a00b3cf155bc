/*
 * Main window that lists chests and runs copy, rename, delete, update and apply on them through a
 * chest manager service built from saved settings. On load it fills the language box, builds the
 * service and then the chest list; if the settings fail verification the form closes and nothing
 * else runs. Each action handler reads the selected chest, confirms or asks for a name, and calls
 * the service. An IOException shows its message and ends the handler; otherwise the list is
 * reloaded and a selection restored, which refreshes the button state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SharedChests
{
    public partial class MainForm : Form
    {
        private IChestManagerService _service;
        /// <summary>
        /// Stays true until OnLoad finishes so the selection change raised when LoadLanguages sets
        /// the saved language is not taken as a user choice; if service creation fails it is never
        /// cleared.
        /// </summary>
        private bool _initializing = true;

        public MainForm()
        {
            InitializeComponent();
        }

        private string SelectedChest
        {
            // Null when nothing is selected, which every action handler checks before acting.
            get { return _lstChests.SelectedItem as string; }
        }

        private IEnumerable<string> AllChests
        {
            get { return _lstChests.Items.Cast<string>(); }
            set
            {
                _lstChests.Items.Clear();
                if (value != null)
                {
                    _lstChests.Items.AddRange(value.Cast<object>().ToArray());
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadLanguages();
            CreateService();
            // CreateService leaves _service null after closing the form, and every later step
            // dereferences it, so loading stops here.
            if (_service == null)
            {
                return;
            }

            LoadChests();

            RefreshButtonsState();

            _initializing = false;
        }

        private void LoadLanguages()
        {
            _cmbLanguage.Items.Clear();
            _cmbLanguage.Items.AddRange(Languages.GetAllLanguages().Cast<object>().ToArray());

            var settings = SettingsManager.Load();
            var lang = Languages.NormalizeLanguage(settings.Language);

            // If the normalized value is not one of the listed languages, the box is left with no
            // selection.
            _cmbLanguage.SelectedItem = lang;
        }

        private void CreateService()
        {
            var settings = SettingsManager.Load();

            if (!SettingsManager.Verify(settings))
            {
                MessageBox.Show(this, Properties.Resources.CantFindTargetFolderMessage, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            _service = new ChestManagerService(settings.WorkFolderPath, settings.GameChestFilePath);
        }

        private void LoadChests()
        {
            AllChests = _service.GetChestList();
        }

        private void _lstChests_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtonsState();
        }

        /// <summary>
        /// With no selection the whole action panel is disabled; otherwise only Copy stays enabled
        /// for the game chest, which can be copied from but not applied, updated, renamed or
        /// deleted.
        /// </summary>
        private void RefreshButtonsState()
        {
            if (SelectedChest == null)
            {
                _pnlActions.Enabled = false;
                return;
            }

            _pnlActions.Enabled = true;

            var isGameChest = _service.IsGameChest(SelectedChest);

            _btnApply.Enabled = !isGameChest;
            _btnUpdate.Enabled = !isGameChest;
            _btnRename.Enabled = !isGameChest;
            _btnDelete.Enabled = !isGameChest;
        }

        private void _btnCopy_Click(object sender, EventArgs e)
        {
            var from = SelectedChest;
            if (from == null)
            {
                return;
            }

            // Only a proposal; the dialog still rejects blank, invalid or existing names before
            // the copy runs.
            var defaultName = CalculateDefaultNameToCopy();

            string name;

            using (var dlg = new RenameForm
            {
                OldName = from,
                NewName = defaultName,
                ExistingNames = AllChests.ToList()
            })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                name = dlg.NewName;
            }

            try
            {
                _service.Copy(from, name);
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reloads from the service rather than inserting the name, then selects the new copy,
            // which raises the list's change event and so refreshes the buttons.
            LoadChests();
            _lstChests.SelectedItem = name;
        }

        /// <summary>
        /// A game chest starts from the ChestBaseName resource; a name ending in a dash and exactly
        /// four digits is split, so "Box-0003" gives base "Box" and suffix 3, and any other name is
        /// its own base. The bare base is returned if free; otherwise suffixes count up from the
        /// start value, so with "Box" and "Box-0003" taken the result is "Box-0004".
        /// </summary>
        private string CalculateDefaultNameToCopy()
        {
            var sourceChest = SelectedChest;

            string defaultNameBase;
            int defaultNameSuffix = 1;

            if (_service.IsGameChest(sourceChest))
            {
                defaultNameBase = Properties.Resources.ChestBaseName;
            }
            else
            {
                var m = System.Text.RegularExpressions.Regex.Match(sourceChest, @"^(.*)-(\d{4})$");
                if (m.Success)
                {
                    defaultNameBase = m.Groups[1].Value;
                    defaultNameSuffix = int.Parse(m.Groups[2].Value);
                }
                else
                {
                    defaultNameBase = sourceChest;
                }
            }

            var chestNames = AllChests.ToList();

            if (!chestNames.Contains(defaultNameBase))
            {
                return defaultNameBase;
            }

            // Suffixes stop below 9999, so the last one tried is 9998; past that a 32-hex-digit
            // GUID is appended, which cannot match the four-digit forms.
            while (defaultNameSuffix < 9999)
            {
                var defaultName = defaultNameBase + "-" + defaultNameSuffix.ToString("D4");
                if (!chestNames.Contains(defaultName))
                {
                    return defaultName;
                }

                defaultNameSuffix++;
            }

            return defaultNameBase + "-" + Guid.NewGuid().ToString("n");
        }

        private void _btnRename_Click(object sender, EventArgs e)
        {
            var from = SelectedChest;
            // Repeats the rule RefreshButtonsState applies to the button, so the game chest is
            // never renamed from here.
            if (from == null || _service.IsGameChest(from))
            {
                return;
            }

            string name;

            // The dialog starts with the current name, which is in ExistingNames, so pressing OK
            // unchanged is rejected as an existing name.
            using (var dlg = new RenameForm { OldName = from, NewName = from, ExistingNames = AllChests.ToList() })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                name = dlg.NewName;
            }

            try
            {
                _service.Rename(from, name);
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadChests();
            _lstChests.SelectedItem = name;
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            var chest = SelectedChest;
            if (chest == null || _service.IsGameChest(chest))
            {
                return;
            }

            if (MessageBox.Show(this, Properties.Resources.DeleteChestConfirmMessage, Properties.Resources.ConfirmPromptTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Kept before deleting so a neighbour can be selected after the list is rebuilt.
            var index = _lstChests.SelectedIndex;

            try
            {
                _service.Delete(chest);
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadChests();

            // Keeps the same position, or the last item when the deleted one was last: deleting
            // index 4 of 5 leaves 4 items and selects index 3. An emptied list gives -1, which
            // leaves nothing selected.
            var nextIndex = Math.Min(index, _lstChests.Items.Count - 1);
            _lstChests.SelectedIndex = nextIndex;
        }

        private void _btnApply_Click(object sender, EventArgs e)
        {
            var source = SelectedChest;
            if (source == null || _service.IsGameChest(source))
            {
                return;
            }

            if (MessageBox.Show(this, Properties.Resources.ApplyConfirmMessage, Properties.Resources.ConfirmPromptTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                _service.Apply(source);
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Shown only when Apply returned normally; exceptions other than IOException are not
            // caught here.
            MessageBox.Show(this, Properties.Resources.ApplySuccessMessage, Properties.Resources.InfomationPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void _lnkCopyright_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mono's shell execute hands no URL to the system's browser, so on Unix xdg-open is
            // started directly.
            const string url = "http://obmevia.example/";
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }

        private void _cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the selection LoadLanguages makes at startup, which would otherwise save the
            // setting and restart on every launch.
            if (_initializing)
            {
                return;
            }

            var selectedLanguage = _cmbLanguage.SelectedItem as string;
            var settings = SettingsManager.Load();
            settings.Language = selectedLanguage;
            SettingsManager.Save(settings);

            // Closes this instance and starts a new one, whose LoadLanguages reads back the
            // language just saved.
            Application.Restart();
        }

        private void _btnUpdate_Click(object sender, EventArgs e)
        {
            var chest = SelectedChest;
            if (chest == null || _service.IsGameChest(chest))
            {
                return;
            }

            if (MessageBox.Show(this, Properties.Resources.UpdateChestConfirmMessage, Properties.Resources.ConfirmPromptTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Reselects by position after the reload, clamped to the last item, the same way
            // Delete does, not by name.
            var index = _lstChests.SelectedIndex;

            try
            {
                _service.Update(chest);
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadChests();

            var nextIndex = Math.Min(index, _lstChests.Items.Count - 1);
            _lstChests.SelectedIndex = nextIndex;
        }
    }
}
