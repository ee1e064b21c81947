/*
 * Builds a mapping grid inside a user control. The grid has a header row of column labels, then
 * one row per output or GPIO line, each holding a name label and three check boxes under the Hi
 * (P), Lo (N) and NA headings. Initialize uses the designer-built tableLayoutPanel1, so the
 * constructor's InitializeComponent call must have run first. Initialize clears the panel's
 * controls and styles before rebuilding, so a second call replaces the grid rather than adding to
 * it. GpioMapping separately holds a GPIO number and a set of boolean mapping flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class GpioMapping3x : UserControl
    {
        public GpioMapping3x()
        {
            InitializeComponent();
        }

        public void Initialize(List<GpioMapping> gpioMappings)
        {
            tableLayoutPanel1.RowCount = 12;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            // Percent styles are shared out in proportion to one another, so four 30 percent
            // columns each get a quarter of the width.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            tableLayoutPanel1.Controls.Add(createLabel("Supply"), 0, 0);
            tableLayoutPanel1.Controls.Add(createLabel("Hi (P)"), 1, 0);
            tableLayoutPanel1.Controls.Add(createLabel("Lo (N)"), 2, 0);
            tableLayoutPanel1.Controls.Add(createLabel("NA"), 3, 0);

            // This 30-pixel style is for header row 0, and each loop pass adds one 20-pixel style
            // for its own row, which keeps the styles in step with rows 0 to 17.
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            string[] rowLabels = new string[] { "Out 1", "Out 2", "Out 3", "Out 4", "Out 5", "Out 6",
                "Out 7", "Out 8", "Out 9", "Out 10", "Out 11", "Out 12", "GPIO 1", "GPIO 2", "Hi (P)", "Lo (N)", "NA" };

            // Label i goes to table row i+1 because row 0 holds the headers, so the 17 labels fill
            // rows 1 to 17.
            for (int i=0; i<rowLabels.Length; i++)
            {
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
                Label label = new Label();
                label.Text = rowLabels[i];
                tableLayoutPanel1.Controls.Add(label , 0, i+1);
                // A label starting with "Buf" names its own column. The text after its first four
                // characters is parsed as a 1-based number, so "Buf 2" gives locIdx 1 and column 2
                // shows "loc" instead of a check box. int.Parse throws if that text is not a
                // number.
                bool isBuf = rowLabels[i].StartsWith("Buf");
                int locIdx = 0;
                if (isBuf)
                {
                    locIdx = int.Parse(rowLabels[i].Substring(4)) - 1;
                }
                // Columns 1 to 3 line up with the Hi (P), Lo (N) and NA headers, and column 0
                // holds the row name.
                for (int j=0; j<3; j++)
                {
                    if (isBuf && locIdx == j)
                        tableLayoutPanel1.Controls.Add(createLabel("loc"), j+1, i+1);
                    else
                        tableLayoutPanel1.Controls.Add(createCheckboxMap(), j+1, i+1);
                }
            }
        }

        private Control createCheckboxMap()
        {
            return new CheckBox();
        }

        private Control createLabel(string name)
        {
            Label label = new Label();
            label.Text = name;
            return label;
        }

        /// <summary>
        /// Minimum and Maximum are set before Value because NumericUpDown throws
        /// ArgumentOutOfRangeException for a Value outside its current range, so val must lie
        /// between min and max. The double and float arguments are converted to decimal for the
        /// control.
        /// </summary>
        private NumericUpDown createNumUpDown(int min, int max, double increment, int decimalPlaces, float val)
        {
            NumericUpDown numUpDown = new NumericUpDown();
            numUpDown.Minimum = min;
            numUpDown.Maximum = max;
            numUpDown.Increment = (decimal)increment;
            numUpDown.DecimalPlaces = decimalPlaces;
            numUpDown.Value = (decimal)val;
            return numUpDown;
        }

        /// <summary>
        /// Plain data holder for a GPIO number set at construction, plus one independent flag per
        /// target: V1 to V6 high and low, GPI 1 and 2, and GPIO 1 to 3. Every flag is false until
        /// set, and nothing ties the flags together, so any number of them can be true at once.
        /// </summary>
        public class GpioMapping
        {
            private int _gpioNum;
            private bool _mapV1H;
            private bool _mapV1L;
            private bool _mapV2H;
            private bool _mapV2L;
            private bool _mapV3H;
            private bool _mapV3L;
            private bool _mapV4H;
            private bool _mapV4L;
            private bool _mapV5H;
            private bool _mapV5L;
            private bool _mapV6H;
            private bool _mapV6L;
            private bool _mapGpi1;
            private bool _mapGpi2;
            private bool _mapGpio1;
            private bool _mapGpio2;
            private bool _mapGpio3;

            public GpioMapping(int gpioNum)
            {
                _gpioNum = gpioNum;
            }

            public int GpioNum
            {
                get { return _gpioNum; }
                set { _gpioNum = value; }
            }
            public bool MapV1H
            {
                get { return _mapV1H; }
                set { _mapV1H = value; }
            }
            public bool MapV1L
            {
                get { return _mapV1L; }
                set { _mapV1L = value; }
            }
            public bool MapV2H
            {
                get { return _mapV2H; }
                set { _mapV2H = value; }
            }
            public bool MapV2L
            {
                get { return _mapV2L; }
                set { _mapV2L = value; }
            }
            public bool MapV3H
            {
                get { return _mapV3H; }
                set { _mapV3H = value; }
            }
            public bool MapV3L
            {
                get { return _mapV3L; }
                set { _mapV3L = value; }
            }
            public bool MapV4H
            {
                get { return _mapV4H; }
                set { _mapV4H = value; }
            }
            public bool MapV4L
            {
                get { return _mapV4L; }
                set { _mapV4L = value; }
            }
            public bool MapV5H
            {
                get { return _mapV5H; }
                set { _mapV5H = value; }
            }
            public bool MapV5L
            {
                get { return _mapV5L; }
                set { _mapV5L = value; }
            }
            public bool MapV6H
            {
                get { return _mapV6H; }
                set { _mapV6H = value; }
            }
            public bool MapV6L
            {
                get { return _mapV6L; }
                set { _mapV6L = value; }
            }
            public bool MapGpi1
            {
                get { return _mapGpi1; }
                set { _mapGpi1 = value; }
            }
            public bool MapGpi2
            {
                get { return _mapGpi2; }
                set { _mapGpi2 = value; }
            }
            public bool MapGpio1
            {
                get { return _mapGpio1; }
                set { _mapGpio1 = value; }
            }
            public bool MapGpio2
            {
                get { return _mapGpio2; }
                set { _mapGpio2 = value; }
            }
            public bool MapGpio3
            {
                get { return _mapGpio3; }
                set { _mapGpio3 = value; }
            }
        }
    }
}
