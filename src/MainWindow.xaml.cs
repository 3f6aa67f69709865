/*
 * Loads the shortcut list once and shares that one collection with the list view, the editor and
 * the file and script writers. Every change the user confirms (save, delete, move) follows the
 * same order: TaskIO.Reset, set TaskIO.Action, change the collection, re-sort it, then Apply,
 * which saves the XML, rewrites the script and restarts the engine. The bLoading flag is set while
 * the program itself changes the editor or the command selection, so those changes are not treated
 * as user edits. EditionStatus is moved to Reading, Modifying or CreatingNew as the user selects,
 * edits or starts a new shortcut.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace ShortKeeper
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml: joins the lists, the editor and the buttons to the
    /// shortcuts file, the script and the engine.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The one collection that is shown, edited, saved and turned into the script; it is
        /// re-sorted in place rather than replaced, so the bindings stay valid.
        /// </summary>
        ObservableCollection<Shortcut> Shortcuts;
        cEditor Editor;

        /// <summary>
        /// True while the program itself fills the editor, so the change is not taken as the
        /// user's edit.
        /// </summary>
        bool bLoading;

        public MainWindow()
        {
            InitializeComponent();

            // A second instance only brings the first one forward and exits.
            if (((App)Application.Current).ShutdownFromSecondInstance) return;

            AppStatus.Init(this);
            EditionStatus.Init(NewButton, SaveButton, CancelButton, StatusText, SavedGroup);

            Shortcuts = ShortcutsFile.Load();
            // The editor gets the same collection, so the number and hotkey errors it reports can
            // depend on the other stored shortcuts.
            Editor = new cEditor(Shortcuts);
            EditorGroup.DataContext = Editor;
            ShortcutsList.ItemsSource = Shortcuts;
            // Selecting the first command raises CommandsList_SelectionChanged; with bLoading set,
            // that handler attaches the command's editor but neither clears data nor marks the
            // shortcut as modified.
            bLoading = true;
            CommandsList.ItemsSource = Command.AllCommands;
            CommandsList.SelectedIndex = 0;
            bLoading = false;

            // The action is set before the engine starts, so an error from writing the script or
            // starting the engine is shown under the start-up action.
            TaskIO.Reset();
            TaskIO.Action = TaskIO.A.StartUp;
            if (!StartEngine()) TaskIO.ShowError();
            ShowEngineState();

            InlineExpression.Set(fdAboutSoftware, Properties.Resources.strAboutSoftware);
            InlineExpression.Set(fdAboutSoftware2, Properties.Resources.strAboutSoftware2);
            InlineExpression.Set(fdAboutSoftware3, Properties.Resources.strAboutSoftware3);
            InlineExpression.Set(fdAboutSoftware4, Properties.Resources.strAboutSoftware4);
            InlineExpression.Set(fdAboutLicence, Properties.Resources.strAboutLicence);
            InlineExpression.Set(fdAboutTips, Properties.Resources.strAboutTips);
            InlineExpression.Set(fdAboutObrimex, Properties.Resources.strAboutObrimex);
            UpdateSK.mw = this;
            UpdateSK.CheckVersion();

            // Runs last, so nothing done above leaves the window in an editing state.
            EditionStatus.Reading();
        }

        bool StartEngine()
        {
            // The && means a failed script write never starts the engine; either failure leaves
            // its error in TaskIO.
            return AhkEngine.WriteScript(Shortcuts) && AhkEngine.Start();
        }

        /// <summary>
        /// Saves the list, writes the script and starts the engine again; TaskIO.Action must be set.
        /// </summary>
        void Apply()
        {
            // If saving the XML fails, the script is not rewritten and the engine is not
            // restarted; ShowEngineState runs either way, so the button matches the engine's real
            // state.
            if (!ShortcutsFile.Save(Shortcuts) || !StartEngine()) TaskIO.ShowError();
            ShowEngineState();
        }

        void ShowEngineState()
        {
            AhkButton.Content = AhkEngine.IsRunning ? Properties.Resources.strStopAhk : Properties.Resources.strStartShortKeeper;
        }

        /// <summary>
        /// Fills the editor with the selected shortcut, or empties it when none is selected.
        /// </summary>
        void ShowSelected()
        {
            Shortcut Selected = ShortcutsList.SelectedItem as Shortcut;

            // Setting CommandsList.SelectedItem below raises its SelectionChanged handler, which
            // must not wipe the data that GetDataFrom has just loaded.
            bLoading = true;
            if (Selected == null)
            {
                Editor.ClearNoAndHotkey();
                Editor.DescriptionChanged = false;
                Editor.ClearData();
            }
            else
            {
                Editor.GetHotkeysFrom(Selected);
                Editor.GetDataFrom(Selected);
                // The stored CommandNo is a PermaID (see SaveButton_Click), so it is mapped back
                // through ByPermaID rather than used as a list index.
                CommandsList.SelectedItem = Command.ByPermaID(Selected.CommandNo);
            }
            bLoading = false;

            // The move dialog reads the selected shortcut's number.
            DeleteButton.IsEnabled = MoveButton.IsEnabled = Selected != null;
            EditionStatus.Reading();
        }

        void CommandsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (Command Old in e.RemovedItems) Old.UnsetEditor(this);
            foreach (Command New in e.AddedItems) New.SetEditor(this);

            // Only a command that the user picks clears the editor's data and marks the shortcut
            // as modified.
            if (!bLoading)
            {
                Editor.ClearData();
                EditionStatus.Modifying();
            }
        }

        void ShortcutsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ShowSelected();
        }

        /// <summary>
        /// Raised only for what the user changes in the editor, not for what the program fills in.
        /// </summary>
        void Editor_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Only an edit to DescText sets DescriptionChanged; ShowSelected clears it again when
            // it empties the editor.
            if (e.TargetObject == DescText) Editor.DescriptionChanged = true;
            EditionStatus.Modifying();
        }

        /// <summary>
        /// The helper belongs to the selected command and writes into ParamText.
        /// </summary>
        void ParamHelperButton_Click(object sender, RoutedEventArgs e)
        {
            ((Command)CommandsList.SelectedItem).HelperParam(ParamText);
        }

        void OptionsHelperButton_Click(object sender, RoutedEventArgs e)
        {
            ((Command)CommandsList.SelectedItem).HelperOptions(OptionsText);
        }

        void NewButton_Click(object sender, RoutedEventArgs e)
        {
            // If something was selected, this runs ShowSelected. If nothing was, no event fires,
            // so the next two calls clear the editor here; CreatingNew comes last so that Reading
            // does not override it.
            ShortcutsList.SelectedItem = null;
            Editor.ClearNoAndHotkey();
            Editor.ClearData();
            EditionStatus.CreatingNew();
        }

        void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            TaskIO.Reset();
            TaskIO.Action = TaskIO.A.Save;

            // The checks run in order and only the first failure is shown; an empty Refusal means
            // all three passed.
            string Refusal = "";
            if (!Editor.No.HasValue) Refusal = Properties.Resources.strMissingNo;
            else if (Editor.NoError != "") Refusal = Properties.Resources.strErrorShortcutNoE;
            else if (Editor.HotkeyCharError != "") Refusal = Properties.Resources.strInvalidShortcut + Environment.NewLine + Editor.HotkeyCharError;
            if (Refusal != "")
            {
                MessageBox.Show(Refusal, Properties.Resources.strDialogSave);
                return;
            }
            // A declined warning leaves the collection, the file and the engine untouched.
            if (!HotkeyWarning.Check(Editor.Hotkey)) return;

            // Nothing is selected after New.
            Shortcut Edited = ShortcutsList.SelectedItem as Shortcut ?? new Shortcut();
            Editor.SetHotkeysOf(Edited);
            Editor.SetDataOf(Edited);
            Edited.CommandNo = ((Command)CommandsList.SelectedItem).PermaID;
            // Rebuilds the display text and the AutoHotkey hotkey from the Hotkey string just
            // written.
            Edited.InitLiteral();
            // An edited shortcut is already in the list; only one made after New is added.
            if (!Shortcuts.Contains(Edited)) Shortcuts.Add(Edited);
            ShortcutsFile.SortByNo(Shortcuts);
            Apply();

            // Re-selecting the same item raises no SelectionChanged, so ShowSelected is called
            // directly to reload the editor and return to Reading.
            ShortcutsList.SelectedItem = Edited;
            ShowSelected();
        }

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the stored values of the selected shortcut, which discards the unsaved
            // edits.
            ShowSelected();
        }

        void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            TaskIO.Reset();
            TaskIO.Action = TaskIO.A.Delete;
            Shortcuts.Remove((Shortcut)ShortcutsList.SelectedItem);
            Apply();
        }

        void MoveButton_Click(object sender, RoutedEventArgs e)
        {
            TaskIO.Reset();
            TaskIO.Action = TaskIO.A.UpdateScripts;

            // The dialog starts from the selected shortcut's number and returns a range
            // iFirst..iLast and a target iMoveto.
            var Dlg = new DlgMoveShortcuts(((Shortcut)ShortcutsList.SelectedItem).No, Shortcuts) { Owner = this };
            if (Dlg.ShowDialog() != true) return;

            foreach (Shortcut s in Shortcuts)
            {
                // Shifts the whole range by one offset: with iFirst 3, iLast 5 and iMoveto 10,
                // shortcuts 3, 4 and 5 become 10, 11 and 12, and numbers outside the range are
                // unchanged.
                if (s.No >= Dlg.iFirst && s.No <= Dlg.iLast) s.No += Dlg.iMoveto - Dlg.iFirst;
            }
            ShortcutsFile.SortByNo(Shortcuts);
            Apply();
            // The numbers shown in the editor may have changed.
            ShowSelected();
        }

        void ShowCodeButton_Click(object sender, RoutedEventArgs e)
        {
            // A script that has not been written yet is shown as empty text.
            string Code = File.Exists(FileConst.ProcessorScript) ? File.ReadAllText(FileConst.ProcessorScript) : "";
            new DlgCodeAhk(Code) { Owner = this }.ShowDialog();
        }

        void AhkButton_Click(object sender, RoutedEventArgs e)
        {
            TaskIO.Reset();
            TaskIO.Action = TaskIO.A.StartStopShortcuts;
            // Stops a running engine, or writes the script and starts it; a failure in either case
            // is reported.
            if (!(AhkEngine.IsRunning ? AhkEngine.Stop() : StartEngine())) TaskIO.ShowError();
            ShowEngineState();
        }

        /// <summary>
        /// Each area names its help text in its Tag.
        /// </summary>
        void Help_Enter(object sender, RoutedEventArgs e)
        {
            // The Tag must match an AppStatus.H name exactly, because the generic Enum.Parse is
            // case-sensitive and throws on an unknown name.
            AppStatus.Set(Enum.Parse<AppStatus.H>((string)((FrameworkElement)sender).Tag));
        }

        void Help_Leave(object sender, MouseEventArgs e)
        {
            AppStatus.Set(AppStatus.H.None);
        }

        void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            UpdateSK.DoUpdate();
        }

        void CancelUpdateButton_Click(object sender, RoutedEventArgs e)
        {
            UpdateSK.CancelDownload();
        }

        /// <summary>
        /// The engine goes on with the hotkeys; the next start replaces it.
        /// </summary>
        void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
