/*
 * Lets the user edit up to eight swap pairs, A to H, on a matchcode. Each pair names two of the
 * matchcode's components and says whether both or either must match. The constructor stores the
 * matchcode and builds the designer controls, then InitializeControls reads each component's swap
 * flags to fill the per-pair combo boxes and radio buttons. The per-pair control arrays line up by
 * position with the Swaps and BothSwaps flag tables, so index i always means the same pair. OK
 * checks every pair, then rebuilds each component's swap flags from the form and stores it back
 * into the matchcode, while Cancel writes nothing.
 */
#region
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TalriRex.Resources;
using QuadeVik;
#endregion

namespace ZensaNo
{
    public class MatchcodeSwapForm : MDForm
    {
        /// <summary>
        /// Added as item 0 of each Component1 list, so a selected index of 0 means the pair is
        /// unused and index n (n ≥ 1) is matchcode component n.
        /// </summary>
        private const string NO_SWAP = "[No Swapping]";
        /// <summary>
        /// Per-pair controls, filled in InitializeControls and indexed 0 to 7 for pairs A to H.
        /// Component2 lists have no NO_SWAP entry, so a Component2 index is one less than the
        /// component number.
        /// </summary>
        private ComboBox[] Component1;
        private ComboBox[] Component2;
        private RadioButton[] Both;
        private RadioButton[] Half;

        /// <summary>
        /// The matchcode being edited: it is read when the form opens and written only from
        /// cmdOk_Click.
        /// </summary>
        private mdMatchcode Matchcode;

        private IContainer components;
        private Label lbSwapMatch;
        private MDTabControl tcSwapMatch;
        private MDTabPage tpPairA;
        private MDTabPage tpPairB;
        private MDTabPage tpPairC;
        private MDTabPage tpPairD;
        private MDTabPage tpPairE;
        private MDTabPage tpPairF;
        private MDTabPage tpPairG;
        private MDTabPage tpPairH;
        private ComboBox cbComponent1A;
        private Label stComponent1A;
        private ComboBox cbComponent2A;
        private Label stComponent2A;
        private Label stMatchTypeA;
        private Label stHalfMatchA;
        private RadioButton rbHalfMatchA;
        private Label stFullMatchA;
        private RadioButton rbFullMatchA;
        private Button cmdHelp;
        private Button cmdCancel;
        private Button cmdOk;
        private Label stHalfMatchB;
        private RadioButton rbHalfMatchB;
        private Label stFullMatchB;
        private RadioButton rbFullMatchB;
        private Label stMatchTypeB;
        private ComboBox cbComponent2B;
        private Label stComponent2B;
        private ComboBox cbComponent1B;
        private Label stComponent1B;
        private Label stHalfMatchC;
        private RadioButton rbHalfMatchC;
        private Label stFullMatchC;
        private RadioButton rbFullMatchC;
        private Label stMatchTypeC;
        private ComboBox cbComponent2C;
        private Label stComponent2C;
        private ComboBox cbComponent1C;
        private Label stComponent1C;
        private Label stHalfMatchD;
        private RadioButton rbHalfMatchD;
        private Label stFullMatchD;
        private RadioButton rbFullMatchD;
        private Label stMatchTypeD;
        private ComboBox cbComponent2D;
        private Label stComponent2D;
        private ComboBox cbComponent1D;
        private Label stComponent1D;
        private Label stHalfMatchE;
        private RadioButton rbHalfMatchE;
        private Label stFullMatchE;
        private RadioButton rbFullMatchE;
        private Label stMatchTypeE;
        private ComboBox cbComponent2E;
        private Label stComponent2E;
        private ComboBox cbComponent1E;
        private Label stComponent1E;
        private Label stHalfMatchF;
        private RadioButton rbHalfMatchF;
        private Label stFullMatchF;
        private RadioButton rbFullMatchF;
        private Label stMatchTypeF;
        private ComboBox cbComponent2F;
        private Label stComponent2F;
        private ComboBox cbComponent1F;
        private Label stComponent1F;
        private Label stHalfMatchG;
        private RadioButton rbHalfMatchG;
        private Label stFullMatchG;
        private RadioButton rbFullMatchG;
        private Label stMatchTypeG;
        private ComboBox cbComponent2G;
        private Label stComponent2G;
        private ComboBox cbComponent1G;
        private Label stComponent1G;
        private Label stHalfMatchH;
        private RadioButton rbHalfMatchH;
        private Label stFullMatchH;
        private RadioButton rbFullMatchH;
        private Label stMatchTypeH;
        private ComboBox cbComponent2H;
        private Label stComponent2H;
        private ComboBox cbComponent1H;
        private Label stComponent1H;

        /// <summary>
        /// Flag for pair i at position i; a component carries it when it is either half of that
        /// pair.
        /// </summary>
        private mdMatchcodeComponent.MatchcodeSwap[] Swaps =
        {
            mdMatchcodeComponent.MatchcodeSwap.SwapA, mdMatchcodeComponent.MatchcodeSwap.SwapB,
            mdMatchcodeComponent.MatchcodeSwap.SwapC, mdMatchcodeComponent.MatchcodeSwap.SwapD,
            mdMatchcodeComponent.MatchcodeSwap.SwapE, mdMatchcodeComponent.MatchcodeSwap.SwapF,
            mdMatchcodeComponent.MatchcodeSwap.SwapG, mdMatchcodeComponent.MatchcodeSwap.SwapH
        };

        /// <summary>
        /// Flag for pair i, set together with Swaps[i] when "Both components must match" is chosen;
        /// when it is absent the pair uses the either-component mode.
        /// </summary>
        private mdMatchcodeComponent.MatchcodeSwap[] BothSwaps =
        {
            mdMatchcodeComponent.MatchcodeSwap.BothA, mdMatchcodeComponent.MatchcodeSwap.BothB,
            mdMatchcodeComponent.MatchcodeSwap.BothC, mdMatchcodeComponent.MatchcodeSwap.BothD,
            mdMatchcodeComponent.MatchcodeSwap.BothE, mdMatchcodeComponent.MatchcodeSwap.BothF,
            mdMatchcodeComponent.MatchcodeSwap.BothG, mdMatchcodeComponent.MatchcodeSwap.BothH
        };

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before InitializeControls
        /// gathers them into arrays.
        /// </summary>
        public MatchcodeSwapForm(mdMatchcode matchcode_)
        {
            Matchcode = matchcode_;
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            // Fills the "{0}" placeholder left in the designer's title text.
            Text = string.Format("{0} Swap Pairs", MatchcodeEditorForm.MATCHCODE);
            Component1 = new[]
            {
                cbComponent1A, cbComponent1B, cbComponent1C,
                cbComponent1D, cbComponent1E, cbComponent1F,
                cbComponent1G, cbComponent1H
            };
            Component2 = new[]
            {
                cbComponent2A, cbComponent2B, cbComponent2C,
                cbComponent2D, cbComponent2E, cbComponent2F,
                cbComponent2G, cbComponent2H
            };
            Both = new[]
            {
                rbFullMatchA, rbFullMatchB, rbFullMatchC, rbFullMatchD,
                rbFullMatchE, rbFullMatchF, rbFullMatchG, rbFullMatchH
            };
            Half = new[]
            {
                rbHalfMatchA, rbHalfMatchB, rbHalfMatchC, rbHalfMatchD,
                rbHalfMatchE, rbHalfMatchF, rbHalfMatchG, rbHalfMatchH
            };

            // Defaults per pair: Component1 at index 0 (no swap), Component2 at -1 (nothing
            // selected), and the either-component mode.
            int[] cbIndex = new int[Component1.Length];
            int[] cb2Index = new int[Component1.Length];
            bool[] bBoth = new bool[Component1.Length];

            for (int i = 0; i < Component1.Length; i++)
            {
                Component1[i].Items.Add(NO_SWAP);
                cbIndex[i] = 0;
                cb2Index[i] = -1;
                bBoth[i] = false;
            }

            // Components are numbered from 1. For pair j, the first component whose flags include
            // Swaps[j] sets Component1 to index i, and any later one sets Component2 to i - 1; if
            // more than two components carry the flag, the last one wins. Example: components 2
            // and 4 carrying SwapB give cbComponent1B index 2 and cbComponent2B index 3.
            for (int i = 1; i <= Matchcode.GetMatchcodeItemCount(); i++)
            {
                mdMatchcodeComponent Item = Matchcode.GetMatchcodeItem(i);
                for (int j = 0; j < Component1.Length; j++)
                {
                    // Both lists get one entry per component, in component order, which keeps the
                    // two index schemes aligned.
                    Component1[j].Items.Add(Item.GetComponentDescription(1));
                    Component2[j].Items.Add(Item.GetComponentDescription(1));

                    mdMatchcodeComponent.MatchcodeSwap nSwap = Item.GetSwap();
                    if ((cbIndex[j] == 0) && ((Swaps[j] & nSwap) != 0))
                        cbIndex[j] = i;
                    else if ((Swaps[j] & nSwap) != 0)
                        cb2Index[j] = i - 1;
                    if ((BothSwaps[j] & nSwap) != 0)
                        bBoth[j] = true;
                }
                // Each fetched component is disposed once its description and flags have been
                // read.
                Item.Dispose();
            }
            // Setting SelectedIndex raises cbComponent1_SelectedIndexChanged, which enables or
            // disables each pair's other controls to match its first component.
            for (int i = 0; i < Component1.Length; i++)
            {
                Component1[i].SelectedIndex = cbIndex[i];
                Component2[i].SelectedIndex = cb2Index[i];
                Both[i].Checked = bBoth[i];
                Half[i].Checked = !bBoth[i];
            }
        }

        /// <summary>
        /// Wired to every Component1 combo and to the tab control, and it rechecks all eight pairs
        /// rather than only the sender. The null test covers events raised before
        /// InitializeControls assigns the arrays.
        /// </summary>
        private void cbComponent1_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; ((Component1 != null) && (i < Component1.Length)); i++)
            {
                Component2[i].Enabled = (Component1[i].SelectedIndex > 0);
                Both[i].Enabled = (Component1[i].SelectedIndex > 0);
                Half[i].Enabled = (Component1[i].SelectedIndex > 0);
            }
        }

        #region MDForm Controls

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // A pair with a first component must also have a second, and the two must differ;
            // Component1 index minus one is the same component's Component2 index. At the first
            // failing pair, the form switches to that tab, focuses the second combo, shows a
            // balloon and returns without setting DialogResult. The dialog therefore stays open
            // and nothing is written.
            for (int i = 0; i < Component1.Length; i++)
                if ((Component1[i].SelectedIndex > 0) && (Component2[i].SelectedIndex < 0))
                {
                    tcSwapMatch.SelectedIndex = i;
                    Component2[i].Focus();
                    ShowBalloon(Component2[i], "No Component Specified",
                                "You must specify a second component to complete the Swap Pair.");
                    return;
                }
                else if ((Component1[i].SelectedIndex > 0) && (Component1[i].SelectedIndex - 1 == Component2[i].SelectedIndex))
                {
                    tcSwapMatch.SelectedIndex = i;
                    Component2[i].Focus();
                    ShowBalloon(Component2[i], "Same Component Specified",
                                "The same component was specified for both halves of the Swap Pair.");
                    return;
                }

            // Each component's flags start from NoSwap, not from its current value. A component
            // gets Swaps[i], plus BothSwaps[i] if Both is checked, when it is either half of an
            // active pair i. Example: pair A with components 3 and 5 and Both checked gives both
            // components SwapA | BothA.
            for (int j = 1; j <= Matchcode.GetMatchcodeItemCount(); j++)
            {
                mdMatchcodeComponent mdMC = Matchcode.GetMatchcodeItem(j);
                mdMatchcodeComponent.MatchcodeSwap nSwap = mdMatchcodeComponent.MatchcodeSwap.NoSwap;
                for (int i = 0; i < Component1.Length; i++)
                    if (Component1[i].SelectedIndex == j)
                    {
                        nSwap |= Swaps[i];
                        nSwap |= Both[i].Checked ? BothSwaps[i] : 0;
                    }
                    else if (Component1[i].SelectedIndex > 0)
                        if (Component2[i].SelectedIndex == j - 1)
                        {
                            nSwap |= Swaps[i];
                            nSwap |= Both[i].Checked ? BothSwaps[i] : 0;
                        }
                mdMC.SetSwap(nSwap);
                // Writes the changed component back at the same 1-based position before disposing
                // it.
                Matchcode.ChangeMatchcodeItem(j, mdMC);
                mdMC.Dispose();
            }

            // Closes the modal dialog with OK only after every component has been written back.
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The matchcode is left as it was, since only cmdOk_Click writes to it.
            DialogResult = DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the matchcode editor help page with the shell's default handler.
            Process.Start(MDHelpUrlsLoc.MatchUpMatchcodeEditorHtm);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MatchcodeSwapForm));
            this.lbSwapMatch = new System.Windows.Forms.Label();
            this.tcSwapMatch = new QuadeVik.MDTabControl();
            this.tpPairA = new QuadeVik.MDTabPage();
            this.stHalfMatchA = new System.Windows.Forms.Label();
            this.rbHalfMatchA = new System.Windows.Forms.RadioButton();
            this.stFullMatchA = new System.Windows.Forms.Label();
            this.rbFullMatchA = new System.Windows.Forms.RadioButton();
            this.stMatchTypeA = new System.Windows.Forms.Label();
            this.cbComponent2A = new System.Windows.Forms.ComboBox();
            this.stComponent2A = new System.Windows.Forms.Label();
            this.cbComponent1A = new System.Windows.Forms.ComboBox();
            this.stComponent1A = new System.Windows.Forms.Label();
            this.tpPairB = new QuadeVik.MDTabPage();
            this.stHalfMatchB = new System.Windows.Forms.Label();
            this.rbHalfMatchB = new System.Windows.Forms.RadioButton();
            this.stFullMatchB = new System.Windows.Forms.Label();
            this.rbFullMatchB = new System.Windows.Forms.RadioButton();
            this.stMatchTypeB = new System.Windows.Forms.Label();
            this.cbComponent2B = new System.Windows.Forms.ComboBox();
            this.stComponent2B = new System.Windows.Forms.Label();
            this.cbComponent1B = new System.Windows.Forms.ComboBox();
            this.stComponent1B = new System.Windows.Forms.Label();
            this.tpPairC = new QuadeVik.MDTabPage();
            this.stHalfMatchC = new System.Windows.Forms.Label();
            this.rbHalfMatchC = new System.Windows.Forms.RadioButton();
            this.stFullMatchC = new System.Windows.Forms.Label();
            this.rbFullMatchC = new System.Windows.Forms.RadioButton();
            this.stMatchTypeC = new System.Windows.Forms.Label();
            this.cbComponent2C = new System.Windows.Forms.ComboBox();
            this.stComponent2C = new System.Windows.Forms.Label();
            this.cbComponent1C = new System.Windows.Forms.ComboBox();
            this.stComponent1C = new System.Windows.Forms.Label();
            this.tpPairD = new QuadeVik.MDTabPage();
            this.stHalfMatchD = new System.Windows.Forms.Label();
            this.rbHalfMatchD = new System.Windows.Forms.RadioButton();
            this.stFullMatchD = new System.Windows.Forms.Label();
            this.rbFullMatchD = new System.Windows.Forms.RadioButton();
            this.stMatchTypeD = new System.Windows.Forms.Label();
            this.cbComponent2D = new System.Windows.Forms.ComboBox();
            this.stComponent2D = new System.Windows.Forms.Label();
            this.cbComponent1D = new System.Windows.Forms.ComboBox();
            this.stComponent1D = new System.Windows.Forms.Label();
            this.tpPairE = new QuadeVik.MDTabPage();
            this.stHalfMatchE = new System.Windows.Forms.Label();
            this.rbHalfMatchE = new System.Windows.Forms.RadioButton();
            this.stFullMatchE = new System.Windows.Forms.Label();
            this.rbFullMatchE = new System.Windows.Forms.RadioButton();
            this.stMatchTypeE = new System.Windows.Forms.Label();
            this.cbComponent2E = new System.Windows.Forms.ComboBox();
            this.stComponent2E = new System.Windows.Forms.Label();
            this.cbComponent1E = new System.Windows.Forms.ComboBox();
            this.stComponent1E = new System.Windows.Forms.Label();
            this.tpPairF = new QuadeVik.MDTabPage();
            this.stHalfMatchF = new System.Windows.Forms.Label();
            this.rbHalfMatchF = new System.Windows.Forms.RadioButton();
            this.stFullMatchF = new System.Windows.Forms.Label();
            this.rbFullMatchF = new System.Windows.Forms.RadioButton();
            this.stMatchTypeF = new System.Windows.Forms.Label();
            this.cbComponent2F = new System.Windows.Forms.ComboBox();
            this.stComponent2F = new System.Windows.Forms.Label();
            this.cbComponent1F = new System.Windows.Forms.ComboBox();
            this.stComponent1F = new System.Windows.Forms.Label();
            this.tpPairG = new QuadeVik.MDTabPage();
            this.stHalfMatchG = new System.Windows.Forms.Label();
            this.rbHalfMatchG = new System.Windows.Forms.RadioButton();
            this.stFullMatchG = new System.Windows.Forms.Label();
            this.rbFullMatchG = new System.Windows.Forms.RadioButton();
            this.stMatchTypeG = new System.Windows.Forms.Label();
            this.cbComponent2G = new System.Windows.Forms.ComboBox();
            this.stComponent2G = new System.Windows.Forms.Label();
            this.cbComponent1G = new System.Windows.Forms.ComboBox();
            this.stComponent1G = new System.Windows.Forms.Label();
            this.tpPairH = new QuadeVik.MDTabPage();
            this.stHalfMatchH = new System.Windows.Forms.Label();
            this.rbHalfMatchH = new System.Windows.Forms.RadioButton();
            this.stFullMatchH = new System.Windows.Forms.Label();
            this.rbFullMatchH = new System.Windows.Forms.RadioButton();
            this.stMatchTypeH = new System.Windows.Forms.Label();
            this.cbComponent2H = new System.Windows.Forms.ComboBox();
            this.stComponent2H = new System.Windows.Forms.Label();
            this.cbComponent1H = new System.Windows.Forms.ComboBox();
            this.stComponent1H = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.tcSwapMatch.SuspendLayout();
            this.tpPairA.SuspendLayout();
            this.tpPairB.SuspendLayout();
            this.tpPairC.SuspendLayout();
            this.tpPairD.SuspendLayout();
            this.tpPairE.SuspendLayout();
            this.tpPairF.SuspendLayout();
            this.tpPairG.SuspendLayout();
            this.tpPairH.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSwapMatch
            // 
            this.lbSwapMatch.BackColor = System.Drawing.Color.Transparent;
            this.lbSwapMatch.Location = new System.Drawing.Point(3, 9);
            this.lbSwapMatch.Name = "lbSwapMatch";
            this.lbSwapMatch.Size = new System.Drawing.Size(505, 189);
            this.lbSwapMatch.TabIndex = 0;
            this.lbSwapMatch.Text = resources.GetString("lbSwapMatch.Text");
            // 
            // tcSwapMatch
            // 
            this.tcSwapMatch.Controls.Add(this.tpPairA);
            this.tcSwapMatch.Controls.Add(this.tpPairB);
            this.tcSwapMatch.Controls.Add(this.tpPairC);
            this.tcSwapMatch.Controls.Add(this.tpPairD);
            this.tcSwapMatch.Controls.Add(this.tpPairE);
            this.tcSwapMatch.Controls.Add(this.tpPairF);
            this.tcSwapMatch.Controls.Add(this.tpPairG);
            this.tcSwapMatch.Controls.Add(this.tpPairH);
            this.tcSwapMatch.Location = new System.Drawing.Point(6, 201);
            this.tcSwapMatch.Name = "tcSwapMatch";
            this.tcSwapMatch.SelectedIndex = 0;
            this.tcSwapMatch.Size = new System.Drawing.Size(502, 255);
            this.tcSwapMatch.TabIndex = 1;
            this.tcSwapMatch.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // tpPairA
            // 
            this.tpPairA.Controls.Add(this.stHalfMatchA);
            this.tpPairA.Controls.Add(this.rbHalfMatchA);
            this.tpPairA.Controls.Add(this.stFullMatchA);
            this.tpPairA.Controls.Add(this.rbFullMatchA);
            this.tpPairA.Controls.Add(this.stMatchTypeA);
            this.tpPairA.Controls.Add(this.cbComponent2A);
            this.tpPairA.Controls.Add(this.stComponent2A);
            this.tpPairA.Controls.Add(this.cbComponent1A);
            this.tpPairA.Controls.Add(this.stComponent1A);
            this.tpPairA.Location = new System.Drawing.Point(4, 22);
            this.tpPairA.Name = "tpPairA";
            this.tpPairA.Size = new System.Drawing.Size(494, 229);
            this.tpPairA.TabIndex = 0;
            this.tpPairA.Text = "Pair A";
            this.tpPairA.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchA
            // 
            this.stHalfMatchA.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchA.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchA.Name = "stHalfMatchA";
            this.stHalfMatchA.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchA.TabIndex = 8;
            this.stHalfMatchA.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchA
            // 
            this.rbHalfMatchA.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchA.Name = "rbHalfMatchA";
            this.rbHalfMatchA.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchA.TabIndex = 7;
            this.rbHalfMatchA.TabStop = true;
            this.rbHalfMatchA.Text = "Either component can match:";
            this.rbHalfMatchA.UseVisualStyleBackColor = true;
            // 
            // stFullMatchA
            // 
            this.stFullMatchA.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchA.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchA.Name = "stFullMatchA";
            this.stFullMatchA.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchA.TabIndex = 6;
            this.stFullMatchA.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchA
            // 
            this.rbFullMatchA.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchA.Name = "rbFullMatchA";
            this.rbFullMatchA.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchA.TabIndex = 5;
            this.rbFullMatchA.TabStop = true;
            this.rbFullMatchA.Text = "Both components must match:";
            this.rbFullMatchA.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeA
            // 
            this.stMatchTypeA.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeA.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeA.Name = "stMatchTypeA";
            this.stMatchTypeA.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeA.TabIndex = 4;
            this.stMatchTypeA.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2A
            // 
            this.cbComponent2A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2A.FormattingEnabled = true;
            this.cbComponent2A.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2A.Name = "cbComponent2A";
            this.cbComponent2A.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2A.TabIndex = 3;
            // 
            // stComponent2A
            // 
            this.stComponent2A.Location = new System.Drawing.Point(4, 37);
            this.stComponent2A.Name = "stComponent2A";
            this.stComponent2A.Size = new System.Drawing.Size(89, 21);
            this.stComponent2A.TabIndex = 2;
            this.stComponent2A.Text = "Component 2:";
            this.stComponent2A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1A
            // 
            this.cbComponent1A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1A.FormattingEnabled = true;
            this.cbComponent1A.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1A.Name = "cbComponent1A";
            this.cbComponent1A.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1A.TabIndex = 1;
            this.cbComponent1A.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1A
            // 
            this.stComponent1A.Location = new System.Drawing.Point(4, 10);
            this.stComponent1A.Name = "stComponent1A";
            this.stComponent1A.Size = new System.Drawing.Size(89, 21);
            this.stComponent1A.TabIndex = 0;
            this.stComponent1A.Text = "Component 1:";
            this.stComponent1A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairB
            // 
            this.tpPairB.Controls.Add(this.stHalfMatchB);
            this.tpPairB.Controls.Add(this.rbHalfMatchB);
            this.tpPairB.Controls.Add(this.stFullMatchB);
            this.tpPairB.Controls.Add(this.rbFullMatchB);
            this.tpPairB.Controls.Add(this.stMatchTypeB);
            this.tpPairB.Controls.Add(this.cbComponent2B);
            this.tpPairB.Controls.Add(this.stComponent2B);
            this.tpPairB.Controls.Add(this.cbComponent1B);
            this.tpPairB.Controls.Add(this.stComponent1B);
            this.tpPairB.Location = new System.Drawing.Point(4, 22);
            this.tpPairB.Name = "tpPairB";
            this.tpPairB.Size = new System.Drawing.Size(494, 229);
            this.tpPairB.TabIndex = 1;
            this.tpPairB.Text = "Pair B";
            this.tpPairB.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchB
            // 
            this.stHalfMatchB.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchB.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchB.Name = "stHalfMatchB";
            this.stHalfMatchB.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchB.TabIndex = 17;
            this.stHalfMatchB.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchB
            // 
            this.rbHalfMatchB.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchB.Name = "rbHalfMatchB";
            this.rbHalfMatchB.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchB.TabIndex = 16;
            this.rbHalfMatchB.TabStop = true;
            this.rbHalfMatchB.Text = "Either component can match:";
            this.rbHalfMatchB.UseVisualStyleBackColor = true;
            // 
            // stFullMatchB
            // 
            this.stFullMatchB.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchB.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchB.Name = "stFullMatchB";
            this.stFullMatchB.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchB.TabIndex = 15;
            this.stFullMatchB.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchB
            // 
            this.rbFullMatchB.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchB.Name = "rbFullMatchB";
            this.rbFullMatchB.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchB.TabIndex = 14;
            this.rbFullMatchB.TabStop = true;
            this.rbFullMatchB.Text = "Both components must match:";
            this.rbFullMatchB.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeB
            // 
            this.stMatchTypeB.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeB.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeB.Name = "stMatchTypeB";
            this.stMatchTypeB.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeB.TabIndex = 13;
            this.stMatchTypeB.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2B
            // 
            this.cbComponent2B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2B.FormattingEnabled = true;
            this.cbComponent2B.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2B.Name = "cbComponent2B";
            this.cbComponent2B.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2B.TabIndex = 12;
            // 
            // stComponent2B
            // 
            this.stComponent2B.Location = new System.Drawing.Point(4, 37);
            this.stComponent2B.Name = "stComponent2B";
            this.stComponent2B.Size = new System.Drawing.Size(89, 21);
            this.stComponent2B.TabIndex = 11;
            this.stComponent2B.Text = "Component 2:";
            this.stComponent2B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1B
            // 
            this.cbComponent1B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1B.FormattingEnabled = true;
            this.cbComponent1B.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1B.Name = "cbComponent1B";
            this.cbComponent1B.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1B.TabIndex = 10;
            this.cbComponent1B.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1B
            // 
            this.stComponent1B.Location = new System.Drawing.Point(4, 10);
            this.stComponent1B.Name = "stComponent1B";
            this.stComponent1B.Size = new System.Drawing.Size(89, 21);
            this.stComponent1B.TabIndex = 9;
            this.stComponent1B.Text = "Component 1:";
            this.stComponent1B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairC
            // 
            this.tpPairC.Controls.Add(this.stHalfMatchC);
            this.tpPairC.Controls.Add(this.rbHalfMatchC);
            this.tpPairC.Controls.Add(this.stFullMatchC);
            this.tpPairC.Controls.Add(this.rbFullMatchC);
            this.tpPairC.Controls.Add(this.stMatchTypeC);
            this.tpPairC.Controls.Add(this.cbComponent2C);
            this.tpPairC.Controls.Add(this.stComponent2C);
            this.tpPairC.Controls.Add(this.cbComponent1C);
            this.tpPairC.Controls.Add(this.stComponent1C);
            this.tpPairC.Location = new System.Drawing.Point(4, 22);
            this.tpPairC.Name = "tpPairC";
            this.tpPairC.Size = new System.Drawing.Size(494, 229);
            this.tpPairC.TabIndex = 2;
            this.tpPairC.Text = "Pair C";
            this.tpPairC.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchC
            // 
            this.stHalfMatchC.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchC.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchC.Name = "stHalfMatchC";
            this.stHalfMatchC.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchC.TabIndex = 26;
            this.stHalfMatchC.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchC
            // 
            this.rbHalfMatchC.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchC.Name = "rbHalfMatchC";
            this.rbHalfMatchC.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchC.TabIndex = 25;
            this.rbHalfMatchC.TabStop = true;
            this.rbHalfMatchC.Text = "Either component can match:";
            this.rbHalfMatchC.UseVisualStyleBackColor = true;
            // 
            // stFullMatchC
            // 
            this.stFullMatchC.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchC.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchC.Name = "stFullMatchC";
            this.stFullMatchC.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchC.TabIndex = 24;
            this.stFullMatchC.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchC
            // 
            this.rbFullMatchC.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchC.Name = "rbFullMatchC";
            this.rbFullMatchC.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchC.TabIndex = 23;
            this.rbFullMatchC.TabStop = true;
            this.rbFullMatchC.Text = "Both components must match:";
            this.rbFullMatchC.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeC
            // 
            this.stMatchTypeC.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeC.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeC.Name = "stMatchTypeC";
            this.stMatchTypeC.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeC.TabIndex = 22;
            this.stMatchTypeC.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2C
            // 
            this.cbComponent2C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2C.FormattingEnabled = true;
            this.cbComponent2C.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2C.Name = "cbComponent2C";
            this.cbComponent2C.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2C.TabIndex = 21;
            // 
            // stComponent2C
            // 
            this.stComponent2C.Location = new System.Drawing.Point(4, 37);
            this.stComponent2C.Name = "stComponent2C";
            this.stComponent2C.Size = new System.Drawing.Size(89, 21);
            this.stComponent2C.TabIndex = 20;
            this.stComponent2C.Text = "Component 2:";
            this.stComponent2C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1C
            // 
            this.cbComponent1C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1C.FormattingEnabled = true;
            this.cbComponent1C.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1C.Name = "cbComponent1C";
            this.cbComponent1C.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1C.TabIndex = 19;
            this.cbComponent1C.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1C
            // 
            this.stComponent1C.Location = new System.Drawing.Point(4, 10);
            this.stComponent1C.Name = "stComponent1C";
            this.stComponent1C.Size = new System.Drawing.Size(89, 21);
            this.stComponent1C.TabIndex = 18;
            this.stComponent1C.Text = "Component 1:";
            this.stComponent1C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairD
            // 
            this.tpPairD.Controls.Add(this.stHalfMatchD);
            this.tpPairD.Controls.Add(this.rbHalfMatchD);
            this.tpPairD.Controls.Add(this.stFullMatchD);
            this.tpPairD.Controls.Add(this.rbFullMatchD);
            this.tpPairD.Controls.Add(this.stMatchTypeD);
            this.tpPairD.Controls.Add(this.cbComponent2D);
            this.tpPairD.Controls.Add(this.stComponent2D);
            this.tpPairD.Controls.Add(this.cbComponent1D);
            this.tpPairD.Controls.Add(this.stComponent1D);
            this.tpPairD.Location = new System.Drawing.Point(4, 22);
            this.tpPairD.Name = "tpPairD";
            this.tpPairD.Size = new System.Drawing.Size(494, 229);
            this.tpPairD.TabIndex = 3;
            this.tpPairD.Text = "Pair D";
            this.tpPairD.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchD
            // 
            this.stHalfMatchD.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchD.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchD.Name = "stHalfMatchD";
            this.stHalfMatchD.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchD.TabIndex = 35;
            this.stHalfMatchD.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchD
            // 
            this.rbHalfMatchD.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchD.Name = "rbHalfMatchD";
            this.rbHalfMatchD.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchD.TabIndex = 34;
            this.rbHalfMatchD.TabStop = true;
            this.rbHalfMatchD.Text = "Either component can match:";
            this.rbHalfMatchD.UseVisualStyleBackColor = true;
            // 
            // stFullMatchD
            // 
            this.stFullMatchD.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchD.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchD.Name = "stFullMatchD";
            this.stFullMatchD.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchD.TabIndex = 33;
            this.stFullMatchD.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchD
            // 
            this.rbFullMatchD.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchD.Name = "rbFullMatchD";
            this.rbFullMatchD.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchD.TabIndex = 32;
            this.rbFullMatchD.TabStop = true;
            this.rbFullMatchD.Text = "Both components must match:";
            this.rbFullMatchD.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeD
            // 
            this.stMatchTypeD.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeD.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeD.Name = "stMatchTypeD";
            this.stMatchTypeD.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeD.TabIndex = 31;
            this.stMatchTypeD.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2D
            // 
            this.cbComponent2D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2D.FormattingEnabled = true;
            this.cbComponent2D.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2D.Name = "cbComponent2D";
            this.cbComponent2D.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2D.TabIndex = 30;
            // 
            // stComponent2D
            // 
            this.stComponent2D.Location = new System.Drawing.Point(4, 37);
            this.stComponent2D.Name = "stComponent2D";
            this.stComponent2D.Size = new System.Drawing.Size(89, 21);
            this.stComponent2D.TabIndex = 29;
            this.stComponent2D.Text = "Component 2:";
            this.stComponent2D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1D
            // 
            this.cbComponent1D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1D.FormattingEnabled = true;
            this.cbComponent1D.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1D.Name = "cbComponent1D";
            this.cbComponent1D.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1D.TabIndex = 28;
            this.cbComponent1D.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1D
            // 
            this.stComponent1D.Location = new System.Drawing.Point(4, 10);
            this.stComponent1D.Name = "stComponent1D";
            this.stComponent1D.Size = new System.Drawing.Size(89, 21);
            this.stComponent1D.TabIndex = 27;
            this.stComponent1D.Text = "Component 1:";
            this.stComponent1D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairE
            // 
            this.tpPairE.Controls.Add(this.stHalfMatchE);
            this.tpPairE.Controls.Add(this.rbHalfMatchE);
            this.tpPairE.Controls.Add(this.stFullMatchE);
            this.tpPairE.Controls.Add(this.rbFullMatchE);
            this.tpPairE.Controls.Add(this.stMatchTypeE);
            this.tpPairE.Controls.Add(this.cbComponent2E);
            this.tpPairE.Controls.Add(this.stComponent2E);
            this.tpPairE.Controls.Add(this.cbComponent1E);
            this.tpPairE.Controls.Add(this.stComponent1E);
            this.tpPairE.Location = new System.Drawing.Point(4, 22);
            this.tpPairE.Name = "tpPairE";
            this.tpPairE.Size = new System.Drawing.Size(494, 229);
            this.tpPairE.TabIndex = 4;
            this.tpPairE.Text = "Pair E";
            this.tpPairE.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchE
            // 
            this.stHalfMatchE.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchE.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchE.Name = "stHalfMatchE";
            this.stHalfMatchE.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchE.TabIndex = 35;
            this.stHalfMatchE.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchE
            // 
            this.rbHalfMatchE.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchE.Name = "rbHalfMatchE";
            this.rbHalfMatchE.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchE.TabIndex = 34;
            this.rbHalfMatchE.TabStop = true;
            this.rbHalfMatchE.Text = "Either component can match:";
            this.rbHalfMatchE.UseVisualStyleBackColor = true;
            // 
            // stFullMatchE
            // 
            this.stFullMatchE.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchE.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchE.Name = "stFullMatchE";
            this.stFullMatchE.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchE.TabIndex = 33;
            this.stFullMatchE.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchE
            // 
            this.rbFullMatchE.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchE.Name = "rbFullMatchE";
            this.rbFullMatchE.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchE.TabIndex = 32;
            this.rbFullMatchE.TabStop = true;
            this.rbFullMatchE.Text = "Both components must match:";
            this.rbFullMatchE.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeE
            // 
            this.stMatchTypeE.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeE.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeE.Name = "stMatchTypeE";
            this.stMatchTypeE.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeE.TabIndex = 31;
            this.stMatchTypeE.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2E
            // 
            this.cbComponent2E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2E.FormattingEnabled = true;
            this.cbComponent2E.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2E.Name = "cbComponent2E";
            this.cbComponent2E.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2E.TabIndex = 30;
            // 
            // stComponent2E
            // 
            this.stComponent2E.Location = new System.Drawing.Point(4, 37);
            this.stComponent2E.Name = "stComponent2E";
            this.stComponent2E.Size = new System.Drawing.Size(89, 21);
            this.stComponent2E.TabIndex = 29;
            this.stComponent2E.Text = "Component 2:";
            this.stComponent2E.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1E
            // 
            this.cbComponent1E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1E.FormattingEnabled = true;
            this.cbComponent1E.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1E.Name = "cbComponent1E";
            this.cbComponent1E.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1E.TabIndex = 28;
            this.cbComponent1E.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1E
            // 
            this.stComponent1E.Location = new System.Drawing.Point(4, 10);
            this.stComponent1E.Name = "stComponent1E";
            this.stComponent1E.Size = new System.Drawing.Size(89, 21);
            this.stComponent1E.TabIndex = 27;
            this.stComponent1E.Text = "Component 1:";
            this.stComponent1E.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairF
            // 
            this.tpPairF.Controls.Add(this.stHalfMatchF);
            this.tpPairF.Controls.Add(this.rbHalfMatchF);
            this.tpPairF.Controls.Add(this.stFullMatchF);
            this.tpPairF.Controls.Add(this.rbFullMatchF);
            this.tpPairF.Controls.Add(this.stMatchTypeF);
            this.tpPairF.Controls.Add(this.cbComponent2F);
            this.tpPairF.Controls.Add(this.stComponent2F);
            this.tpPairF.Controls.Add(this.cbComponent1F);
            this.tpPairF.Controls.Add(this.stComponent1F);
            this.tpPairF.Location = new System.Drawing.Point(4, 22);
            this.tpPairF.Name = "tpPairF";
            this.tpPairF.Size = new System.Drawing.Size(494, 229);
            this.tpPairF.TabIndex = 5;
            this.tpPairF.Text = "Pair F";
            this.tpPairF.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchF
            // 
            this.stHalfMatchF.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchF.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchF.Name = "stHalfMatchF";
            this.stHalfMatchF.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchF.TabIndex = 35;
            this.stHalfMatchF.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchF
            // 
            this.rbHalfMatchF.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchF.Name = "rbHalfMatchF";
            this.rbHalfMatchF.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchF.TabIndex = 34;
            this.rbHalfMatchF.TabStop = true;
            this.rbHalfMatchF.Text = "Either component can match:";
            this.rbHalfMatchF.UseVisualStyleBackColor = true;
            // 
            // stFullMatchF
            // 
            this.stFullMatchF.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchF.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchF.Name = "stFullMatchF";
            this.stFullMatchF.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchF.TabIndex = 33;
            this.stFullMatchF.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchF
            // 
            this.rbFullMatchF.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchF.Name = "rbFullMatchF";
            this.rbFullMatchF.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchF.TabIndex = 32;
            this.rbFullMatchF.TabStop = true;
            this.rbFullMatchF.Text = "Both components must match:";
            this.rbFullMatchF.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeF
            // 
            this.stMatchTypeF.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeF.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeF.Name = "stMatchTypeF";
            this.stMatchTypeF.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeF.TabIndex = 31;
            this.stMatchTypeF.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2F
            // 
            this.cbComponent2F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2F.FormattingEnabled = true;
            this.cbComponent2F.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2F.Name = "cbComponent2F";
            this.cbComponent2F.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2F.TabIndex = 30;
            // 
            // stComponent2F
            // 
            this.stComponent2F.Location = new System.Drawing.Point(4, 37);
            this.stComponent2F.Name = "stComponent2F";
            this.stComponent2F.Size = new System.Drawing.Size(89, 21);
            this.stComponent2F.TabIndex = 29;
            this.stComponent2F.Text = "Component 2:";
            this.stComponent2F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1F
            // 
            this.cbComponent1F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1F.FormattingEnabled = true;
            this.cbComponent1F.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1F.Name = "cbComponent1F";
            this.cbComponent1F.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1F.TabIndex = 28;
            this.cbComponent1F.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1F
            // 
            this.stComponent1F.Location = new System.Drawing.Point(4, 10);
            this.stComponent1F.Name = "stComponent1F";
            this.stComponent1F.Size = new System.Drawing.Size(89, 21);
            this.stComponent1F.TabIndex = 27;
            this.stComponent1F.Text = "Component 1:";
            this.stComponent1F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairG
            // 
            this.tpPairG.Controls.Add(this.stHalfMatchG);
            this.tpPairG.Controls.Add(this.rbHalfMatchG);
            this.tpPairG.Controls.Add(this.stFullMatchG);
            this.tpPairG.Controls.Add(this.rbFullMatchG);
            this.tpPairG.Controls.Add(this.stMatchTypeG);
            this.tpPairG.Controls.Add(this.cbComponent2G);
            this.tpPairG.Controls.Add(this.stComponent2G);
            this.tpPairG.Controls.Add(this.cbComponent1G);
            this.tpPairG.Controls.Add(this.stComponent1G);
            this.tpPairG.Location = new System.Drawing.Point(4, 22);
            this.tpPairG.Name = "tpPairG";
            this.tpPairG.Size = new System.Drawing.Size(494, 229);
            this.tpPairG.TabIndex = 6;
            this.tpPairG.Text = "Pair G";
            this.tpPairG.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchG
            // 
            this.stHalfMatchG.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchG.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchG.Name = "stHalfMatchG";
            this.stHalfMatchG.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchG.TabIndex = 35;
            this.stHalfMatchG.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchG
            // 
            this.rbHalfMatchG.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchG.Name = "rbHalfMatchG";
            this.rbHalfMatchG.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchG.TabIndex = 34;
            this.rbHalfMatchG.TabStop = true;
            this.rbHalfMatchG.Text = "Either component can match:";
            this.rbHalfMatchG.UseVisualStyleBackColor = true;
            // 
            // stFullMatchG
            // 
            this.stFullMatchG.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchG.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchG.Name = "stFullMatchG";
            this.stFullMatchG.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchG.TabIndex = 33;
            this.stFullMatchG.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchG
            // 
            this.rbFullMatchG.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchG.Name = "rbFullMatchG";
            this.rbFullMatchG.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchG.TabIndex = 32;
            this.rbFullMatchG.TabStop = true;
            this.rbFullMatchG.Text = "Both components must match:";
            this.rbFullMatchG.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeG
            // 
            this.stMatchTypeG.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeG.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeG.Name = "stMatchTypeG";
            this.stMatchTypeG.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeG.TabIndex = 31;
            this.stMatchTypeG.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2G
            // 
            this.cbComponent2G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2G.FormattingEnabled = true;
            this.cbComponent2G.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2G.Name = "cbComponent2G";
            this.cbComponent2G.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2G.TabIndex = 30;
            // 
            // stComponent2G
            // 
            this.stComponent2G.Location = new System.Drawing.Point(4, 37);
            this.stComponent2G.Name = "stComponent2G";
            this.stComponent2G.Size = new System.Drawing.Size(89, 21);
            this.stComponent2G.TabIndex = 29;
            this.stComponent2G.Text = "Component 2:";
            this.stComponent2G.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1G
            // 
            this.cbComponent1G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1G.FormattingEnabled = true;
            this.cbComponent1G.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1G.Name = "cbComponent1G";
            this.cbComponent1G.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1G.TabIndex = 28;
            this.cbComponent1G.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1G
            // 
            this.stComponent1G.Location = new System.Drawing.Point(4, 10);
            this.stComponent1G.Name = "stComponent1G";
            this.stComponent1G.Size = new System.Drawing.Size(89, 21);
            this.stComponent1G.TabIndex = 27;
            this.stComponent1G.Text = "Component 1:";
            this.stComponent1G.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpPairH
            // 
            this.tpPairH.Controls.Add(this.stHalfMatchH);
            this.tpPairH.Controls.Add(this.rbHalfMatchH);
            this.tpPairH.Controls.Add(this.stFullMatchH);
            this.tpPairH.Controls.Add(this.rbFullMatchH);
            this.tpPairH.Controls.Add(this.stMatchTypeH);
            this.tpPairH.Controls.Add(this.cbComponent2H);
            this.tpPairH.Controls.Add(this.stComponent2H);
            this.tpPairH.Controls.Add(this.cbComponent1H);
            this.tpPairH.Controls.Add(this.stComponent1H);
            this.tpPairH.Location = new System.Drawing.Point(4, 22);
            this.tpPairH.Name = "tpPairH";
            this.tpPairH.Size = new System.Drawing.Size(494, 229);
            this.tpPairH.TabIndex = 7;
            this.tpPairH.Text = "Pair H";
            this.tpPairH.UseVisualStyleBackColor = true;
            // 
            // stHalfMatchH
            // 
            this.stHalfMatchH.BackColor = System.Drawing.Color.Transparent;
            this.stHalfMatchH.Location = new System.Drawing.Point(26, 186);
            this.stHalfMatchH.Name = "stHalfMatchH";
            this.stHalfMatchH.Size = new System.Drawing.Size(465, 36);
            this.stHalfMatchH.TabIndex = 35;
            this.stHalfMatchH.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" matches \"Smith <No FN>\"";
            // 
            // rbHalfMatchH
            // 
            this.rbHalfMatchH.Location = new System.Drawing.Point(7, 162);
            this.rbHalfMatchH.Name = "rbHalfMatchH";
            this.rbHalfMatchH.Size = new System.Drawing.Size(275, 21);
            this.rbHalfMatchH.TabIndex = 34;
            this.rbHalfMatchH.TabStop = true;
            this.rbHalfMatchH.Text = "Either component can match:";
            this.rbHalfMatchH.UseVisualStyleBackColor = true;
            // 
            // stFullMatchH
            // 
            this.stFullMatchH.BackColor = System.Drawing.Color.Transparent;
            this.stFullMatchH.Location = new System.Drawing.Point(26, 123);
            this.stFullMatchH.Name = "stFullMatchH";
            this.stFullMatchH.Size = new System.Drawing.Size(465, 36);
            this.stFullMatchH.TabIndex = 33;
            this.stFullMatchH.Text = "\"John Smith\" matches \"Smith John\"\r\n\"John Smith\" does not match \"Smith <No FN>\"";
            // 
            // rbFullMatchH
            // 
            this.rbFullMatchH.Location = new System.Drawing.Point(7, 99);
            this.rbFullMatchH.Name = "rbFullMatchH";
            this.rbFullMatchH.Size = new System.Drawing.Size(275, 21);
            this.rbFullMatchH.TabIndex = 32;
            this.rbFullMatchH.TabStop = true;
            this.rbFullMatchH.Text = "Both components must match:";
            this.rbFullMatchH.UseVisualStyleBackColor = true;
            // 
            // stMatchTypeH
            // 
            this.stMatchTypeH.BackColor = System.Drawing.Color.Transparent;
            this.stMatchTypeH.Location = new System.Drawing.Point(4, 74);
            this.stMatchTypeH.Name = "stMatchTypeH";
            this.stMatchTypeH.Size = new System.Drawing.Size(487, 21);
            this.stMatchTypeH.TabIndex = 31;
            this.stMatchTypeH.Text = "When a pair of components are swapped and compared...";
            this.stMatchTypeH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComponent2H
            // 
            this.cbComponent2H.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent2H.FormattingEnabled = true;
            this.cbComponent2H.Location = new System.Drawing.Point(99, 37);
            this.cbComponent2H.Name = "cbComponent2H";
            this.cbComponent2H.Size = new System.Drawing.Size(183, 21);
            this.cbComponent2H.TabIndex = 30;
            // 
            // stComponent2H
            // 
            this.stComponent2H.Location = new System.Drawing.Point(4, 37);
            this.stComponent2H.Name = "stComponent2H";
            this.stComponent2H.Size = new System.Drawing.Size(89, 21);
            this.stComponent2H.TabIndex = 29;
            this.stComponent2H.Text = "Component 2:";
            this.stComponent2H.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComponent1H
            // 
            this.cbComponent1H.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent1H.FormattingEnabled = true;
            this.cbComponent1H.Location = new System.Drawing.Point(99, 10);
            this.cbComponent1H.Name = "cbComponent1H";
            this.cbComponent1H.Size = new System.Drawing.Size(183, 21);
            this.cbComponent1H.TabIndex = 28;
            this.cbComponent1H.SelectedIndexChanged += new System.EventHandler(this.cbComponent1_SelectedIndexChanged);
            // 
            // stComponent1H
            // 
            this.stComponent1H.Location = new System.Drawing.Point(4, 10);
            this.stComponent1H.Name = "stComponent1H";
            this.stComponent1H.Size = new System.Drawing.Size(89, 21);
            this.stComponent1H.TabIndex = 27;
            this.stComponent1H.Text = "Component 1:";
            this.stComponent1H.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(433, 462);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 4;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(352, 462);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(271, 462);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // MatchcodeSwapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 491);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tcSwapMatch);
            this.Controls.Add(this.lbSwapMatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchcodeSwapForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "{0} Swap Pairs";
            this.tcSwapMatch.ResumeLayout(false);
            this.tpPairA.ResumeLayout(false);
            this.tpPairB.ResumeLayout(false);
            this.tpPairC.ResumeLayout(false);
            this.tpPairD.ResumeLayout(false);
            this.tpPairE.ResumeLayout(false);
            this.tpPairF.ResumeLayout(false);
            this.tpPairG.ResumeLayout(false);
            this.tpPairH.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
