namespace ShortKeeper.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ShortKeeper.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string strAboutObrimex {
            get {
                return ResourceManager.GetString("strAboutObrimex", resourceCulture);
            }
        }
        
        public static string strAboutLicence {
            get {
                return ResourceManager.GetString("strAboutLicence", resourceCulture);
            }
        }
        
        public static string strAboutSoftware {
            get {
                return ResourceManager.GetString("strAboutSoftware", resourceCulture);
            }
        }
        
        public static string strAboutSoftware2 {
            get {
                return ResourceManager.GetString("strAboutSoftware2", resourceCulture);
            }
        }
        
        public static string strAboutSoftware3 {
            get {
                return ResourceManager.GetString("strAboutSoftware3", resourceCulture);
            }
        }
        
        public static string strAboutSoftware4 {
            get {
                return ResourceManager.GetString("strAboutSoftware4", resourceCulture);
            }
        }
        
        public static string strAboutTips {
            get {
                return ResourceManager.GetString("strAboutTips", resourceCulture);
            }
        }
        
        public static string strAppName {
            get {
                return ResourceManager.GetString("strAppName", resourceCulture);
            }
        }
        
        public static string strCommand_0_HelpText {
            get {
                return ResourceManager.GetString("strCommand_0_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_0_Title {
            get {
                return ResourceManager.GetString("strCommand_0_Title", resourceCulture);
            }
        }
        
        public static string strCommand_1_HelpText {
            get {
                return ResourceManager.GetString("strCommand_1_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_1_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_1_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_1_Title {
            get {
                return ResourceManager.GetString("strCommand_1_Title", resourceCulture);
            }
        }
        
        public static string strCommand_10_HelpText {
            get {
                return ResourceManager.GetString("strCommand_10_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_10_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_10_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_10_Title {
            get {
                return ResourceManager.GetString("strCommand_10_Title", resourceCulture);
            }
        }
        
        public static string strCommand_11_HelpText {
            get {
                return ResourceManager.GetString("strCommand_11_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_11_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_11_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_11_Title {
            get {
                return ResourceManager.GetString("strCommand_11_Title", resourceCulture);
            }
        }
        
        public static string strCommand_12_DialogCodeDesc {
            get {
                return ResourceManager.GetString("strCommand_12_DialogCodeDesc", resourceCulture);
            }
        }
        
        public static string strCommand_12_HelpText {
            get {
                return ResourceManager.GetString("strCommand_12_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_12_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_12_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_12_Title {
            get {
                return ResourceManager.GetString("strCommand_12_Title", resourceCulture);
            }
        }
        
        public static string strCommand_13_HelpText {
            get {
                return ResourceManager.GetString("strCommand_13_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_13_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_13_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_13_Title {
            get {
                return ResourceManager.GetString("strCommand_13_Title", resourceCulture);
            }
        }
        
        public static string strCommand_14_HelpText {
            get {
                return ResourceManager.GetString("strCommand_14_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_14_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_14_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_14_Title {
            get {
                return ResourceManager.GetString("strCommand_14_Title", resourceCulture);
            }
        }
        
        public static string strCommand_2_HelpText {
            get {
                return ResourceManager.GetString("strCommand_2_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_2_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_2_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_2_Title {
            get {
                return ResourceManager.GetString("strCommand_2_Title", resourceCulture);
            }
        }
        
        public static string strCommand_3_DialogCodeDesc {
            get {
                return ResourceManager.GetString("strCommand_3_DialogCodeDesc", resourceCulture);
            }
        }
        
        public static string strCommand_3_HelpText {
            get {
                return ResourceManager.GetString("strCommand_3_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_3_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_3_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_3_Title {
            get {
                return ResourceManager.GetString("strCommand_3_Title", resourceCulture);
            }
        }
        
        public static string strCommand_4_DialogCodeDesc {
            get {
                return ResourceManager.GetString("strCommand_4_DialogCodeDesc", resourceCulture);
            }
        }
        
        public static string strCommand_4_HelpText {
            get {
                return ResourceManager.GetString("strCommand_4_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_4_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_4_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_4_Title {
            get {
                return ResourceManager.GetString("strCommand_4_Title", resourceCulture);
            }
        }
        
        public static string strCommand_5_HelpText {
            get {
                return ResourceManager.GetString("strCommand_5_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_5_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_5_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_5_Title {
            get {
                return ResourceManager.GetString("strCommand_5_Title", resourceCulture);
            }
        }
        
        public static string strCommand_6_HelpText {
            get {
                return ResourceManager.GetString("strCommand_6_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_6_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_6_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_6_Title {
            get {
                return ResourceManager.GetString("strCommand_6_Title", resourceCulture);
            }
        }
        
        public static string strCommand_7_HelpText {
            get {
                return ResourceManager.GetString("strCommand_7_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_7_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_7_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_7_Title {
            get {
                return ResourceManager.GetString("strCommand_7_Title", resourceCulture);
            }
        }
        
        public static string strCommand_8_Ahk1 {
            get {
                return ResourceManager.GetString("strCommand_8_Ahk1", resourceCulture);
            }
        }
        
        public static string strCommand_8_HelpText {
            get {
                return ResourceManager.GetString("strCommand_8_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_8_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_8_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_8_Title {
            get {
                return ResourceManager.GetString("strCommand_8_Title", resourceCulture);
            }
        }
        
        public static string strCommand_9_Ahk1 {
            get {
                return ResourceManager.GetString("strCommand_9_Ahk1", resourceCulture);
            }
        }
        
        public static string strCommand_9_HelpText {
            get {
                return ResourceManager.GetString("strCommand_9_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_9_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_9_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_9_Title {
            get {
                return ResourceManager.GetString("strCommand_9_Title", resourceCulture);
            }
        }
        
        public static string strCommand_B_HelpText {
            get {
                return ResourceManager.GetString("strCommand_B_HelpText", resourceCulture);
            }
        }
        
        public static string strCommand_B_LabelOption {
            get {
                return ResourceManager.GetString("strCommand_B_LabelOption", resourceCulture);
            }
        }
        
        public static string strCommand_B_LabelParam {
            get {
                return ResourceManager.GetString("strCommand_B_LabelParam", resourceCulture);
            }
        }
        
        public static string strCommand_B_Title {
            get {
                return ResourceManager.GetString("strCommand_B_Title", resourceCulture);
            }
        }
        
        public static string strCommand_Function_SetClipboard {
            get {
                return ResourceManager.GetString("strCommand_Function_SetClipboard", resourceCulture);
            }
        }
        
        public static string strCtrlA {
            get {
                return ResourceManager.GetString("strCtrlA", resourceCulture);
            }
        }
        
        public static string strCtrLC {
            get {
                return ResourceManager.GetString("strCtrLC", resourceCulture);
            }
        }
        
        public static string strCtrlN {
            get {
                return ResourceManager.GetString("strCtrlN", resourceCulture);
            }
        }
        
        public static string strCtrlS {
            get {
                return ResourceManager.GetString("strCtrlS", resourceCulture);
            }
        }
        
        public static string strCtrlShift {
            get {
                return ResourceManager.GetString("strCtrlShift", resourceCulture);
            }
        }
        
        public static string strCtrlV {
            get {
                return ResourceManager.GetString("strCtrlV", resourceCulture);
            }
        }
        
        public static string strDialogSave {
            get {
                return ResourceManager.GetString("strDialogSave", resourceCulture);
            }
        }
        
        public static string strDlgCodeAhk_Title {
            get {
                return ResourceManager.GetString("strDlgCodeAhk_Title", resourceCulture);
            }
        }
        
        public static string strDlgDateTime_Help {
            get {
                return ResourceManager.GetString("strDlgDateTime_Help", resourceCulture);
            }
        }
        
        public static string strDlgMouseCoord_Error {
            get {
                return ResourceManager.GetString("strDlgMouseCoord_Error", resourceCulture);
            }
        }
        
        public static string strDlgMouseCoord_Help {
            get {
                return ResourceManager.GetString("strDlgMouseCoord_Help", resourceCulture);
            }
        }
        
        public static string strDlgMouseCoord_Title {
            get {
                return ResourceManager.GetString("strDlgMouseCoord_Title", resourceCulture);
            }
        }
        
        public static string strDlgMoveShortcuts_Help {
            get {
                return ResourceManager.GetString("strDlgMoveShortcuts_Help", resourceCulture);
            }
        }
        
        public static string strDlgSelectAppName_Help {
            get {
                return ResourceManager.GetString("strDlgSelectAppName_Help", resourceCulture);
            }
        }
        
        public static string strDlgSelectAppName_Title {
            get {
                return ResourceManager.GetString("strDlgSelectAppName_Title", resourceCulture);
            }
        }
        
        public static string strDlgSelectFileShortcut_Help {
            get {
                return ResourceManager.GetString("strDlgSelectFileShortcut_Help", resourceCulture);
            }
        }
        
        public static string strDlgSelectFileShortcut_Title {
            get {
                return ResourceManager.GetString("strDlgSelectFileShortcut_Title", resourceCulture);
            }
        }
        
        public static string strDownloadExtractorError1 {
            get {
                return ResourceManager.GetString("strDownloadExtractorError1", resourceCulture);
            }
        }
        
        public static string strDownloadExtractorError2 {
            get {
                return ResourceManager.GetString("strDownloadExtractorError2", resourceCulture);
            }
        }
        
        public static string strDownloadExtractorError3 {
            get {
                return ResourceManager.GetString("strDownloadExtractorError3", resourceCulture);
            }
        }
        
        public static string strDownloadExtractorError4 {
            get {
                return ResourceManager.GetString("strDownloadExtractorError4", resourceCulture);
            }
        }
        
        public static string strDownloadExtractorError5 {
            get {
                return ResourceManager.GetString("strDownloadExtractorError5", resourceCulture);
            }
        }
        
        public static string strEditError1 {
            get {
                return ResourceManager.GetString("strEditError1", resourceCulture);
            }
        }
        
        public static string strEditError2 {
            get {
                return ResourceManager.GetString("strEditError2", resourceCulture);
            }
        }
        
        public static string strEditError3 {
            get {
                return ResourceManager.GetString("strEditError3", resourceCulture);
            }
        }
        
        public static string strEditError4 {
            get {
                return ResourceManager.GetString("strEditError4", resourceCulture);
            }
        }
        
        public static string strErrorShortcutNoE {
            get {
                return ResourceManager.GetString("strErrorShortcutNoE", resourceCulture);
            }
        }
        
        public static string strErrorShortcutNoL {
            get {
                return ResourceManager.GetString("strErrorShortcutNoL", resourceCulture);
            }
        }
        
        public static string strInvalidHotkey {
            get {
                return ResourceManager.GetString("strInvalidHotkey", resourceCulture);
            }
        }
        
        public static string strInvalidShortcut {
            get {
                return ResourceManager.GetString("strInvalidShortcut", resourceCulture);
            }
        }
        
        public static string strMissingNo {
            get {
                return ResourceManager.GetString("strMissingNo", resourceCulture);
            }
        }
        
        public static string strOptionDesktopLinkManager_Desc {
            get {
                return ResourceManager.GetString("strOptionDesktopLinkManager_Desc", resourceCulture);
            }
        }
        
        public static string strOptionDesktopLinkManager_H {
            get {
                return ResourceManager.GetString("strOptionDesktopLinkManager_H", resourceCulture);
            }
        }
        
        public static string strOptionDesktopLinkProcessor_Desc {
            get {
                return ResourceManager.GetString("strOptionDesktopLinkProcessor_Desc", resourceCulture);
            }
        }
        
        public static string strOptionDesktopLinkProcessor_H {
            get {
                return ResourceManager.GetString("strOptionDesktopLinkProcessor_H", resourceCulture);
            }
        }
        
        public static string strOptionEnableHotkeys_Desc {
            get {
                return ResourceManager.GetString("strOptionEnableHotkeys_Desc", resourceCulture);
            }
        }
        
        public static string strOptionEnableHotkeys_H {
            get {
                return ResourceManager.GetString("strOptionEnableHotkeys_H", resourceCulture);
            }
        }
        
        public static string strOptionShowHotkeys_Desc {
            get {
                return ResourceManager.GetString("strOptionShowHotkeys_Desc", resourceCulture);
            }
        }
        
        public static string strOptionShowHotkeys_H {
            get {
                return ResourceManager.GetString("strOptionShowHotkeys_H", resourceCulture);
            }
        }
        
        public static string strOptionStartProcessorWithManager_Desc {
            get {
                return ResourceManager.GetString("strOptionStartProcessorWithManager_Desc", resourceCulture);
            }
        }
        
        public static string strOptionStartProcessorWithManager_H {
            get {
                return ResourceManager.GetString("strOptionStartProcessorWithManager_H", resourceCulture);
            }
        }
        
        public static string strOptionStartProcessorWithWindows_Desc {
            get {
                return ResourceManager.GetString("strOptionStartProcessorWithWindows_Desc", resourceCulture);
            }
        }
        
        public static string strOptionStartProcessorWithWindows_H {
            get {
                return ResourceManager.GetString("strOptionStartProcessorWithWindows_H", resourceCulture);
            }
        }
        
        public static string strStartError1 {
            get {
                return ResourceManager.GetString("strStartError1", resourceCulture);
            }
        }
        
        public static string strStartShortKeeper {
            get {
                return ResourceManager.GetString("strStartShortKeeper", resourceCulture);
            }
        }
        
        public static string strStatusAhkButton {
            get {
                return ResourceManager.GetString("strStatusAhkButton", resourceCulture);
            }
        }
        
        public static string strStatusCmdButtons {
            get {
                return ResourceManager.GetString("strStatusCmdButtons", resourceCulture);
            }
        }
        
        public static string strStatusCommands {
            get {
                return ResourceManager.GetString("strStatusCommands", resourceCulture);
            }
        }
        
        public static string strStatusDeleteButton {
            get {
                return ResourceManager.GetString("strStatusDeleteButton", resourceCulture);
            }
        }
        
        public static string strStatusDesc {
            get {
                return ResourceManager.GetString("strStatusDesc", resourceCulture);
            }
        }
        
        public static string strStatusExitButton {
            get {
                return ResourceManager.GetString("strStatusExitButton", resourceCulture);
            }
        }
        
        public static string strStatusHotkey {
            get {
                return ResourceManager.GetString("strStatusHotkey", resourceCulture);
            }
        }
        
        public static string strStatusNewButton {
            get {
                return ResourceManager.GetString("strStatusNewButton", resourceCulture);
            }
        }
        
        public static string strStatusNo {
            get {
                return ResourceManager.GetString("strStatusNo", resourceCulture);
            }
        }
        
        public static string strStatusOptions {
            get {
                return ResourceManager.GetString("strStatusOptions", resourceCulture);
            }
        }
        
        public static string strStatusParam {
            get {
                return ResourceManager.GetString("strStatusParam", resourceCulture);
            }
        }
        
        public static string strStatusSaveButton {
            get {
                return ResourceManager.GetString("strStatusSaveButton", resourceCulture);
            }
        }
        
        public static string strStatusShortcuts {
            get {
                return ResourceManager.GetString("strStatusShortcuts", resourceCulture);
            }
        }
        
        public static string strStopAhk {
            get {
                return ResourceManager.GetString("strStopAhk", resourceCulture);
            }
        }
        
        public static string strTabOptions {
            get {
                return ResourceManager.GetString("strTabOptions", resourceCulture);
            }
        }
        
        public static string strTabShortcutEditor {
            get {
                return ResourceManager.GetString("strTabShortcutEditor", resourceCulture);
            }
        }
        
        public static string strTabShortcuts {
            get {
                return ResourceManager.GetString("strTabShortcuts", resourceCulture);
            }
        }
        
        public static string strTabShortcutSaved {
            get {
                return ResourceManager.GetString("strTabShortcutSaved", resourceCulture);
            }
        }
        
        public static string strTabShortcutsCommand {
            get {
                return ResourceManager.GetString("strTabShortcutsCommand", resourceCulture);
            }
        }
        
        public static string strUpdateNotNeeded {
            get {
                return ResourceManager.GetString("strUpdateNotNeeded", resourceCulture);
            }
        }
        
        public static string strUpdateTextVerError1 {
            get {
                return ResourceManager.GetString("strUpdateTextVerError1", resourceCulture);
            }
        }
        
        public static string strUpdateTextVerError2 {
            get {
                return ResourceManager.GetString("strUpdateTextVerError2", resourceCulture);
            }
        }
        
        public static string strUpdateTextVerError3 {
            get {
                return ResourceManager.GetString("strUpdateTextVerError3", resourceCulture);
            }
        }
        
        public static string strWinL {
            get {
                return ResourceManager.GetString("strWinL", resourceCulture);
            }
        }
    }
}
