namespace FenmeVex.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class OutlookBarStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        public OutlookBarStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FenmeVex.Resources.OutlookBarStrings", typeof(OutlookBarStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CompositionWalkthrough_MinimizedXamOutlookBarWithLocation_ConfigArea_Header {
            get {
                return ResourceManager.GetString("CompositionWalkthrough_MinimizedXamOutlookBarWithLocation_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string CompositionWalkthrough_MinimizedXamOutlookBarWithLocation_ConfigArea_TextBlockText {
            get {
                return ResourceManager.GetString("CompositionWalkthrough_MinimizedXamOutlookBarWithLocation_ConfigArea_TextBlockText", resourceCulture);
            }
        }
        
        public static string CompositionWalkthrough_MinimizedXamOutlookBarWithLocation_Group1_Header {
            get {
                return ResourceManager.GetString("CompositionWalkthrough_MinimizedXamOutlookBarWithLocation_Group1_Header", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task1 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task1", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task2 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task2", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task3 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task3", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task4 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task4", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task5 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task5", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task6 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task6", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task7 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task7", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_Task8 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_Task8", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_TaskGroup1 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_TaskGroup1", resourceCulture);
            }
        }
        
        public static string DataBindingGroupsSource_TaskGroup2 {
            get {
                return ResourceManager.GetString("DataBindingGroupsSource_TaskGroup2", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_ButtonText {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_ButtonText", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_RadioButtonAddText {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_RadioButtonAddText", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_RadioButtonClearAll {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_RadioButtonClearAll", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_RadioButtonInsertText {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_ConfigArea_RadioButtonInsertText", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_NewAddedGroup_Header {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_NewAddedGroup_Header", resourceCulture);
            }
        }
        
        public static string Interaction_AddInsertClearGroupsInXamOutlookBar_NewInsertedGroup_Header {
            get {
                return ResourceManager.GetString("Interaction_AddInsertClearGroupsInXamOutlookBar_NewInsertedGroup_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_ConfigArea_TextBlockText {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_ConfigArea_TextBlockText", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_Group2_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_Group2_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_Group3_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_Group3_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeNavigationAreaMaxGroups_Group3_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeNavigationAreaMaxGroups_Group3_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_ButtonGotoMailText {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_ButtonGotoMailText", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_ButtonRemoveText {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_ButtonRemoveText", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_ButtonSelectText {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_ButtonSelectText", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_GroupName {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_GroupName", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_TextBoxToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_ConfigArea_TextBoxToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_Group2_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_Group2_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_Group3_Header {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_Group3_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_Group3_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_Group3_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ChangeOrRemoveSelectedGroup_MessageBox_NoGroupWithMatchingKey {
            get {
                return ResourceManager.GetString("Interaction_ChangeOrRemoveSelectedGroup_MessageBox_NoGroupWithMatchingKey", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_ConfigArea_ButtonMoveDnText {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_ConfigArea_ButtonMoveDnText", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_ConfigArea_ButtonMoveUpText {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_ConfigArea_ButtonMoveUpText", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_Group2_Header {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_Group2_Header", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_Group3_Header {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_Group3_Header", resourceCulture);
            }
        }
        
        public static string Interaction_MoveUpMoveDownSelectedGroup_Group3_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_MoveUpMoveDownSelectedGroup_Group3_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_ButtonShowFewerText {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_ButtonShowFewerText", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_ButtonShowMoreText {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_ButtonShowMoreText", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group2_Header {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group2_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ShowMoreOrFewerGroupsInXamOutlookBar_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxHeaderAsToolTipText {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxHeaderAsToolTipText" +
                        "", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxHeaderAsToolTipToolTip {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxHeaderAsToolTipToolTip" +
                        "", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxShowToolTipsText {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxShowToolTipsText", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxShowToolTipsToolTip {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_ChkBoxShowToolTipsToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_Group2_Header {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_Group2_Header", resourceCulture);
            }
        }
        
        public static string Interaction_ShowTooltipsOrHeaderAsToolTip_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_ShowTooltipsOrHeaderAsToolTip_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_XamOutlookBarThemes_ConfigArea_Header {
            get {
                return ResourceManager.GetString("Interaction_XamOutlookBarThemes_ConfigArea_Header", resourceCulture);
            }
        }
        
        public static string Interaction_XamOutlookBarThemes_Group1_Header {
            get {
                return ResourceManager.GetString("Interaction_XamOutlookBarThemes_Group1_Header", resourceCulture);
            }
        }
        
        public static string Interaction_XamOutlookBarThemes_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_XamOutlookBarThemes_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_XamOutlookBarThemes_Group2_Header {
            get {
                return ResourceManager.GetString("Interaction_XamOutlookBarThemes_Group2_Header", resourceCulture);
            }
        }
        
        public static string Interaction_XamOutlookBarThemes_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Interaction_XamOutlookBarThemes_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Interaction_XamOutlookBarThemes_Header {
            get {
                return ResourceManager.GetString("Interaction_XamOutlookBarThemes_Header", resourceCulture);
            }
        }
        
        public static string LayoutAndBehavior_AddGroupsInXamOutlookBar_Group1_Header {
            get {
                return ResourceManager.GetString("LayoutAndBehavior_AddGroupsInXamOutlookBar_Group1_Header", resourceCulture);
            }
        }
        
        public static string LayoutAndBehavior_AddGroupsInXamOutlookBar_Group1_ToolTip {
            get {
                return ResourceManager.GetString("LayoutAndBehavior_AddGroupsInXamOutlookBar_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string LayoutAndBehavior_AddGroupsInXamOutlookBar_Group2_Header {
            get {
                return ResourceManager.GetString("LayoutAndBehavior_AddGroupsInXamOutlookBar_Group2_Header", resourceCulture);
            }
        }
        
        public static string LayoutAndBehavior_AddGroupsInXamOutlookBar_Group2_ToolTip {
            get {
                return ResourceManager.GetString("LayoutAndBehavior_AddGroupsInXamOutlookBar_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string LayoutAndBehavior_XamOutlookBar_Samp_Group1_Header {
            get {
                return ResourceManager.GetString("LayoutAndBehavior_XamOutlookBar_Samp_Group1_Header", resourceCulture);
            }
        }
        
        public static string Styling_Groups_Group1_Header {
            get {
                return ResourceManager.GetString("Styling_Groups_Group1_Header", resourceCulture);
            }
        }
        
        public static string Styling_Groups_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Styling_Groups_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_Groups_Group2_Header {
            get {
                return ResourceManager.GetString("Styling_Groups_Group2_Header", resourceCulture);
            }
        }
        
        public static string Styling_Groups_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Styling_Groups_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_Groups_Group3_Header {
            get {
                return ResourceManager.GetString("Styling_Groups_Group3_Header", resourceCulture);
            }
        }
        
        public static string Styling_Groups_Group3_ToolTip {
            get {
                return ResourceManager.GetString("Styling_Groups_Group3_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroup_Group1_Header {
            get {
                return ResourceManager.GetString("Styling_SelectedGroup_Group1_Header", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroup_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Styling_SelectedGroup_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroup_Group2_Header {
            get {
                return ResourceManager.GetString("Styling_SelectedGroup_Group2_Header", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroup_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Styling_SelectedGroup_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroup_Group3_Header {
            get {
                return ResourceManager.GetString("Styling_SelectedGroup_Group3_Header", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroup_Group3_ToolTip {
            get {
                return ResourceManager.GetString("Styling_SelectedGroup_Group3_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroupHeader_Group1_Header {
            get {
                return ResourceManager.GetString("Styling_SelectedGroupHeader_Group1_Header", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroupHeader_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Styling_SelectedGroupHeader_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroupHeader_Group2_Header {
            get {
                return ResourceManager.GetString("Styling_SelectedGroupHeader_Group2_Header", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroupHeader_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Styling_SelectedGroupHeader_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroupHeader_Group3_Header {
            get {
                return ResourceManager.GetString("Styling_SelectedGroupHeader_Group3_Header", resourceCulture);
            }
        }
        
        public static string Styling_SelectedGroupHeader_Group3_ToolTip {
            get {
                return ResourceManager.GetString("Styling_SelectedGroupHeader_Group3_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_XamOutlookBar_Group1_Header {
            get {
                return ResourceManager.GetString("Styling_XamOutlookBar_Group1_Header", resourceCulture);
            }
        }
        
        public static string Styling_XamOutlookBar_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Styling_XamOutlookBar_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_XamOutlookBar_Group2_Header {
            get {
                return ResourceManager.GetString("Styling_XamOutlookBar_Group2_Header", resourceCulture);
            }
        }
        
        public static string Styling_XamOutlookBar_Group2_ToolTip {
            get {
                return ResourceManager.GetString("Styling_XamOutlookBar_Group2_ToolTip", resourceCulture);
            }
        }
        
        public static string Styling_XamOutlookBarInCanvas_Group1_Header {
            get {
                return ResourceManager.GetString("Styling_XamOutlookBarInCanvas_Group1_Header", resourceCulture);
            }
        }
        
        public static string Styling_XamOutlookBarInCanvas_Group1_ToolTip {
            get {
                return ResourceManager.GetString("Styling_XamOutlookBarInCanvas_Group1_ToolTip", resourceCulture);
            }
        }
        
        public static string XamOutlookBarInDockPanel_Group1_Header {
            get {
                return ResourceManager.GetString("XamOutlookBarInDockPanel_Group1_Header", resourceCulture);
            }
        }
        
        public static string XOB_AddRemGroups_WindowHeaderLabel {
            get {
                return ResourceManager.GetString("XOB_AddRemGroups_WindowHeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_AddRemoveGroups_CFHeader {
            get {
                return ResourceManager.GetString("XOB_AddRemoveGroups_CFHeader", resourceCulture);
            }
        }
        
        public static string XOB_Creating_WindowHeaderLabel {
            get {
                return ResourceManager.GetString("XOB_Creating_WindowHeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_DataBinding_Header {
            get {
                return ResourceManager.GetString("XOB_DataBinding_Header", resourceCulture);
            }
        }
        
        public static string XOB_Events_CanceledOperationText {
            get {
                return ResourceManager.GetString("XOB_Events_CanceledOperationText", resourceCulture);
            }
        }
        
        public static string XOB_Events_CancelEventsCbxLabel {
            get {
                return ResourceManager.GetString("XOB_Events_CancelEventsCbxLabel", resourceCulture);
            }
        }
        
        public static string XOB_Events_DefaultOutputText {
            get {
                return ResourceManager.GetString("XOB_Events_DefaultOutputText", resourceCulture);
            }
        }
        
        public static string XOB_Events_WindowHeaderLabel {
            get {
                return ResourceManager.GetString("XOB_Events_WindowHeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_Group_Folders_Tooltip {
            get {
                return ResourceManager.GetString("XOB_Group_Folders_Tooltip", resourceCulture);
            }
        }
        
        public static string XOB_Group_Header_Calendar {
            get {
                return ResourceManager.GetString("XOB_Group_Header_Calendar", resourceCulture);
            }
        }
        
        public static string XOB_Group_Header_Folders {
            get {
                return ResourceManager.GetString("XOB_Group_Header_Folders", resourceCulture);
            }
        }
        
        public static string XOB_Group_Header_Mail {
            get {
                return ResourceManager.GetString("XOB_Group_Header_Mail", resourceCulture);
            }
        }
        
        public static string XOB_GroupKey_HeaderLabel {
            get {
                return ResourceManager.GetString("XOB_GroupKey_HeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_Groups_HeaderLabel {
            get {
                return ResourceManager.GetString("XOB_Groups_HeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_AddRemove_AddRadioText {
            get {
                return ResourceManager.GetString("XOB_Interacting_AddRemove_AddRadioText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_AddRemove_ClearRadioText {
            get {
                return ResourceManager.GetString("XOB_Interacting_AddRemove_ClearRadioText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_AddRemove_ExecButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_AddRemove_ExecButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_AddRemove_InsertRadioText {
            get {
                return ResourceManager.GetString("XOB_Interacting_AddRemove_InsertRadioText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_AddRemove_ShowFewerButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_AddRemove_ShowFewerButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_AddRemove_ShowMoreButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_AddRemove_ShowMoreButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_KeyExists {
            get {
                return ResourceManager.GetString("XOB_Interacting_KeyExists", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_MailGroup_Tooltip {
            get {
                return ResourceManager.GetString("XOB_Interacting_MailGroup_Tooltip", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_MoveUpDown_MoveDownButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_MoveUpDown_MoveDownButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_MoveUpDown_MoveUpButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_MoveUpDown_MoveUpButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_OutlookBarKey_RemoveGroupButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_OutlookBarKey_RemoveGroupButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_OutlookBarKey_SelectGroupButtonText {
            get {
                return ResourceManager.GetString("XOB_Interacting_OutlookBarKey_SelectGroupButtonText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_ShowGroupHeaderAsTooltipCheckBoxText {
            get {
                return ResourceManager.GetString("XOB_Interacting_ShowGroupHeaderAsTooltipCheckBoxText", resourceCulture);
            }
        }
        
        public static string XOB_Interacting_ShowTooltipsCheckBoxText {
            get {
                return ResourceManager.GetString("XOB_Interacting_ShowTooltipsCheckBoxText", resourceCulture);
            }
        }
        
        public static string XOB_LoremIpsum {
            get {
                return ResourceManager.GetString("XOB_LoremIpsum", resourceCulture);
            }
        }
        
        public static string XOB_MaxGroups_HeaderLabel {
            get {
                return ResourceManager.GetString("XOB_MaxGroups_HeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_Minimize_AllowMinimize {
            get {
                return ResourceManager.GetString("XOB_Minimize_AllowMinimize", resourceCulture);
            }
        }
        
        public static string XOB_Minimize_IsMinimized {
            get {
                return ResourceManager.GetString("XOB_Minimize_IsMinimized", resourceCulture);
            }
        }
        
        public static string XOB_Minimize_MinimizedWidth {
            get {
                return ResourceManager.GetString("XOB_Minimize_MinimizedWidth", resourceCulture);
            }
        }
        
        public static string XOB_MovingGroups_HeaderLabel {
            get {
                return ResourceManager.GetString("XOB_MovingGroups_HeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_Options_Header {
            get {
                return ResourceManager.GetString("XOB_Options_Header", resourceCulture);
            }
        }
        
        public static string XOB_Options_NavigationAreaMaxGroups {
            get {
                return ResourceManager.GetString("XOB_Options_NavigationAreaMaxGroups", resourceCulture);
            }
        }
        
        public static string XOB_Options_VerticalSplitterLocation {
            get {
                return ResourceManager.GetString("XOB_Options_VerticalSplitterLocation", resourceCulture);
            }
        }
        
        public static string XOB_OutlookBar_Header {
            get {
                return ResourceManager.GetString("XOB_OutlookBar_Header", resourceCulture);
            }
        }
        
        public static string XOB_OutlookBar_Minimize {
            get {
                return ResourceManager.GetString("XOB_OutlookBar_Minimize", resourceCulture);
            }
        }
        
        public static string XOB_Properties_WindowHeaderLabel {
            get {
                return ResourceManager.GetString("XOB_Properties_WindowHeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_FridayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_FridayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_MondayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_MondayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_MonthYearLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_MonthYearLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_SaturdayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_SaturdayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_SundayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_SundayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_ThursdayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_ThursdayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_TuesdayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_TuesdayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleCalendar_WednesdayLabel {
            get {
                return ResourceManager.GetString("XOB_SampleCalendar_WednesdayLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_ArchiveFoldersLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_ArchiveFoldersLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_ArchivesLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_ArchivesLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_CalendarLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_CalendarLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_ContactsLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_ContactsLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_DeletedLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_DeletedLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_DraftsLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_DraftsLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_FavoritesLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_FavoritesLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_InboxLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_InboxLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_LatestLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_LatestLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_MailBoxLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_MailBoxLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_OutboxLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_OutboxLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_RSSLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_RSSLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_SavedLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_SavedLabel", resourceCulture);
            }
        }
        
        public static string XOB_SampleMail_SentItemsLabel {
            get {
                return ResourceManager.GetString("XOB_SampleMail_SentItemsLabel", resourceCulture);
            }
        }
        
        public static string XOB_ShowMore_HeaderLabel {
            get {
                return ResourceManager.GetString("XOB_ShowMore_HeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_CompanyName1 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_CompanyName1", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_CompanyName2 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_CompanyName2", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_CompanyName3 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_CompanyName3", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_CompanyName4 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_CompanyName4", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_CompanyName5 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_CompanyName5", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_Subtitle1 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_Subtitle1", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_Subtitle2 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_Subtitle2", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_Subtitle3 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_Subtitle3", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_Subtitle4 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_Subtitle4", resourceCulture);
            }
        }
        
        public static string XOB_StylingOBGroups_Subtitle5 {
            get {
                return ResourceManager.GetString("XOB_StylingOBGroups_Subtitle5", resourceCulture);
            }
        }
        
        public static string XOB_Tooltip_HeaderLabel {
            get {
                return ResourceManager.GetString("XOB_Tooltip_HeaderLabel", resourceCulture);
            }
        }
        
        public static string XOB_VertSplit_Header {
            get {
                return ResourceManager.GetString("XOB_VertSplit_Header", resourceCulture);
            }
        }
    }
}
