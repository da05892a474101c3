/*
 * Turns per-component check results into a verdict and a clickable checklist for this dialog. The
 * constructor builds the controls and then calls EvaluateMatchcode, which reads each component's
 * dot-separated result string, where "F" marks a failed check. It sets the status labels and icon,
 * then adds five list items in eIssue order. A click on an item opens the help page at the same
 * index in lvStatusInfo_MouseClick, so the order of eIssue, the message arrays and the link array
 * must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaNo
{
    public partial class EvaluateOptForm : QuadeVik.MDForm
    {
        /// <summary>
        /// Severity levels: BadMatchcode when the first component fails, Warning when only later
        /// components fail, AllGood otherwise.
        /// </summary>
        private enum eEvalStatus { AllGood, Warning, BadMatchcode };
        /// <summary>
        /// Member order fixes each check's slot in the issue flags, the message arrays, the list
        /// rows and the link array.
        /// </summary>
        private enum eIssue { UsedInAll, FuzzyProp, SwapMatch, BlankMatch, AdvType };

        /// <summary>
        /// InitializeComponent must run first, because the evaluation writes into the labels,
        /// picture box and list it creates.
        /// </summary>
        public EvaluateOptForm(List<string> compListStatus)
        {
            InitializeComponent();
            EvaluateMatchcode(compListStatus);
        }

        private void EvaluateMatchcode(List<string> compListStatus)
        {
            // Conditions needed for good optimized matchcode
            eEvalStatus status = eEvalStatus.AllGood;

            // Determines which issues are present in compListStatus, to be displayed on the UI
            int i = 0;
            // One flag per eIssue slot: 0 means passed and 1 means failed. The values double as
            // ImageIndex into imgList, where 0 is Success.ico and 1 is Error.ico.
            int[] issue = new int[] { 0, 0, 0, 0, 0 };

            // If the matchcode is optimized, the first component must pass 
            // all the requirements needed- otherwise it is a bad matchcode
            string[] issue1 = new string[] {"First component used in all set columns.", "First component fuzzy properties is not set to non-exact.", "First component is not a part of a swap pair.", "First component does not use one/blank setting.", "First component is not specified as an Advanced type."};
            // If not optimized, almost every component must satisfy conditions.
            string[] issue2 = new string[] {"First component has all the qualities needed to be optimized.", "No components' fuzzy properties is set to non-exact.", "No component is a part of a swap pair.", "No component uses one/blank setting.", "No component is specified as an Advanced type."};

            // Determines the resulting status of the matchcode, and evaluates the components
            foreach( string compStat in compListStatus )
            {
                // The field positions come from DatabaseForm.eStatusProp, so every entry must have
                // enough fields for the highest index read.
                string[] successProp = compStat.Split('.');

                if (i == 0)
                {
                    // The first component is checked against all five conditions, including use in
                    // all set columns.
                    if (successProp[(int)DatabaseForm.eStatusProp.UsedInAll].Equals("F")) issue[(int)eIssue.UsedInAll] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.FuzzyProp].Equals("F")) issue[(int)eIssue.FuzzyProp] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.SwapMatch].Equals("F")) issue[(int)eIssue.SwapMatch] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.BlankMatch].Equals("F")) issue[(int)eIssue.BlankMatch] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.AdvType].Equals("F")) issue[(int)eIssue.AdvType] = 1;

                    // Any "F" character anywhere in the first entry makes the whole matchcode bad
                    // and ends the loop early.
                    if( compStat.Contains("F") )
                    {
                        status = eEvalStatus.BadMatchcode;
                        break;
                    }
                }
                else
                {
                    // Later components are not checked for use in all columns, so that flag can
                    // only come from the first entry.
                    if (successProp[(int)DatabaseForm.eStatusProp.FuzzyProp].Equals("F")) issue[(int)eIssue.FuzzyProp] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.SwapMatch].Equals("F")) issue[(int)eIssue.SwapMatch] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.BlankMatch].Equals("F")) issue[(int)eIssue.BlankMatch] = 1;
                    if (successProp[(int)DatabaseForm.eStatusProp.AdvType].Equals("F")) issue[(int)eIssue.AdvType] = 1;

                    // The flags accumulate across components, so once any later component fails,
                    // the status stays Warning. Example: entries {all pass, FuzzyProp fails} give
                    // issue {0,1,0,0,0} and Warning.
                    if ( (issue[(int)eIssue.FuzzyProp] + issue[(int)eIssue.SwapMatch] + issue[(int)eIssue.BlankMatch] + issue[(int)eIssue.AdvType] ) > 0) status = eEvalStatus.Warning;
                }

                i++;
            }

            // An empty list leaves status AllGood and all flags 0, so five success rows are shown.
            switch (status)
            {
                case eEvalStatus.BadMatchcode:
                    this.stMatchcodeStatus.Text = "Sub Optimal Matchcode:";
                    this.stEvaluationInfo.Text = "This Matchcode's first component does NOT satisfy the conditions needed for efficient clustering.  We don't recommend using this Matchcode for batch processes with considerable record volume.";
                    this.pbEvaluationIcon.Image = global::TalriRex.Properties.Resources.stop;
                    // Only failed checks get a negative message. Passed checks keep their default
                    // text from issue1 and show the success icon.
                    if (issue[(int)eIssue.UsedInAll] == 1) issue1[(int)eIssue.UsedInAll] = "First component is not set for all used combinations.";
                    if (issue[(int)eIssue.FuzzyProp] == 1) issue1[(int)eIssue.FuzzyProp] = "First component fuzzy property is set to non-exact.";
                    if (issue[(int)eIssue.SwapMatch] == 1) issue1[(int)eIssue.SwapMatch] = "First component is a part of a swap pair.";
                    if (issue[(int)eIssue.BlankMatch] == 1) issue1[(int)eIssue.BlankMatch] = "First component uses one/blank setting.";
                    if (issue[(int)eIssue.AdvType] == 1) issue1[(int)eIssue.AdvType] = "First component is specified as an Advanced type.";
                break;
                case eEvalStatus.Warning:
                    this.stMatchcodeStatus.Text = "Warning Matchcode:";
                    this.stEvaluationInfo.Text = "At least one component in this Matchcode does NOT satisfy the conditions needed for efficient clustering.  Benchmarking tests should be performed before usage in production as throughput may not be optimal.";
                    this.pbEvaluationIcon.Image = global::TalriRex.Properties.Resources.warning;
                    // This assigns the same array, so the lines below overwrite entries of issue2
                    // itself. The UsedInAll row keeps issue2's first-component text.
                    issue1 = issue2;
                    if (issue[(int)eIssue.FuzzyProp] == 1) issue1[(int)eIssue.FuzzyProp] = "At least one component's fuzzy properties is set as non-exact.";
                    if (issue[(int)eIssue.SwapMatch] == 1) issue1[(int)eIssue.SwapMatch] = "At least one component is a part of a swap pair.";
                    if (issue[(int)eIssue.BlankMatch] == 1) issue1[(int)eIssue.BlankMatch] = "At least one component uses one/blank setting.";
                    if (issue[(int)eIssue.AdvType] == 1) issue1[(int)eIssue.AdvType] = "At least one component is specified as an Advanced type.";
                break;
                default: // AllGood
                    // With no failures, the generic passing texts of issue2 are shown.
                    issue1 = issue2;
                    break;
            }

            Font lvFont = this.lvStatusInfo.Font;

            // Displays the result of each check on the UI
            for (int j = 0; j < issue.Length; j++)  
            {
                ListViewItem lvItem = new ListViewItem();
                // The row's icon comes straight from the 0/1 flag.
                lvItem.ImageIndex = issue[j];
                lvItem.ForeColor = Color.Blue;
                // Each row is blue and underlined so it reads as a link, and it gets its own
                // derived Font.
                lvItem.Font = new Font(lvFont, FontStyle.Underline);

                lvItem.Text = " " + issue1[j];
                this.lvStatusInfo.Items.Add(lvItem);
            }
            this.lvStatusInfo.Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void lvStatusInfo_MouseClick(object sender, MouseEventArgs e)
        {
            // links corresponding to each used component
             string[] linkToWiki = new string[] { "http://wiki.calmeren.com/index.php?title=Matchcode_Optimization%3AFirst_Component", 
                                                  "http://wiki.calmeren.com/index.php?title=Matchcode_Optimization%3AFuzzy_Algorithms", 
                                                  "http://wiki.calmeren.com/index.php?title=Matchcode_Optimization%3ASwap_Matching", 
                                                  "http://wiki.calmeren.com/index.php?title=Matchcode_Optimization%3ABlank_Matching", 
                                                  "http://wiki.calmeren.com/index.php?title=Matchcode_Optimization%3AAdvanced_Component_Types" };

            // The selected row's index picks the link, matching the eIssue order used when the
            // rows were added.
            int i = lvStatusInfo.SelectedIndices[0];
            try
            {
                // Starting the process with a URL hands it to the system's default handler.
                System.Diagnostics.Process.Start(linkToWiki[i]);
            }
            catch (System.ComponentModel.Win32Exception exc)
            {
                // A launch failure is reported to the user instead of escaping the click handler.
                MessageBox.Show("An error has occurred: " + exc.Message);
            }
        }
    }
}
