/*
 * Shows seven buttons in two group boxes and maps each button to one eOperation value. A click
 * stores that button's value and raises ValueChanged. Setting Value in code instead moves keyboard
 * focus to the matching button and raises no event. mButtonFromValue and mButtonClick are inverse
 * mappings, so a new eOperation member needs a branch in both, or it either throws from the setter
 * or can never be chosen by click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltPmbusOperation : System.Windows.Forms.UserControl
    {
        // Special Values
        eOperation mValue;
        /// <summary>
        /// Backing delegate for ValueChanged; it stays null until a handler is added and returns to
        /// null once every handler is removed.
        /// </summary>
        EventHandler mValueChangedEvent;

        // Infrastructure
        private System.ComponentModel.IContainer components;

        private Button mOn;
        private Button mOff;
        private Button mSoftOff;
        private Button mMarginHighIgnore;
        private Button mMarginHigh;
        private Button mMarginLowIgnore;
        private Button mMarginLow;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        public CltPmbusOperation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selection is shown only as focus on the matching button; assigning an eOperation
        /// outside the seven handled cases stores it in mValue first and then throws
        /// ArgumentOutOfRangeException from mButtonFromValue.
        /// </summary>
        public eOperation Value
        {
            get { return mValue; }
            set
            {
                mValue = value;
                Button b = mButtonFromValue(value);
                b.Focus();
            }
        }

        /// <summary>
        /// Raised only from mButtonClick, so subscribers hear about user clicks but not about
        /// assignments made through Value.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                mValueChangedEvent += value;
            }
            remove
            {
                mValueChangedEvent -= value;
            }
        }

        /// <summary>
        /// Checks each of the seven supported operations in turn and returns its button; any other
        /// value throws rather than returning null, so callers may use the result without a check.
        /// </summary>
        private Button mButtonFromValue(eOperation op)
        {
            Button b = null;
            if (op == eOperation.ImmediateOff)
            {
                b = mOff;
            }
            else if (op == eOperation.MarginHigh)
            {
                b = mMarginHigh;
            }
            else if (op == eOperation.MarginHighIgnoreFaults)
            {
                b = mMarginHighIgnore;
            }
            else if (op == eOperation.MarginLow)
            {
                b = mMarginLow;
            }
            else if (op == eOperation.MarginLowIgnoreFaults)
            {
                b = mMarginLowIgnore;
            }
            else if (op == eOperation.On)
            {
                b = mOn;
            }
            else if (op == eOperation.SoftOff)
            {
                b = mSoftOff;
            }
            else
            {
                throw new ArgumentOutOfRangeException("op");
            }

            return b;
        }

        /// <summary>
        /// Shared Click handler wired to all seven buttons in InitializeComponent; it finds the
        /// pressed button by comparing sender against each field.
        /// </summary>
        private void mButtonClick(object sender, EventArgs e)
        {
            if (sender == mOff)
            {
                mValue = eOperation.ImmediateOff;
            }
            else if (sender == mOn)
            {
                mValue = eOperation.On;
            }
            else if (sender == mSoftOff)
            {
                mValue = eOperation.SoftOff;
            }
            else if (sender == mMarginHigh)
            {
                mValue = eOperation.MarginHigh;
            }
            else if (sender == mMarginHighIgnore)
            {
                mValue = eOperation.MarginHighIgnoreFaults;
            }
            else if (sender == mMarginLow)
            {
                mValue = eOperation.MarginLow;
            }
            else if (sender == mMarginLowIgnore)
            {
                mValue = eOperation.MarginLowIgnoreFaults;
            }
            else
            {
                throw new Exception("Unexpected button");
            }
            // The control repaints before subscribers run, so they see the new value already on
            // screen.
            this.Refresh();
            // The delegate is null when nobody has subscribed, so it is checked before invoking.
            if (mValueChangedEvent != null)
            {
                mValueChangedEvent(this, new EventArgs());
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mOn = new System.Windows.Forms.Button();
            this.mOff = new System.Windows.Forms.Button();
            this.mSoftOff = new System.Windows.Forms.Button();
            this.mMarginHighIgnore = new System.Windows.Forms.Button();
            this.mMarginHigh = new System.Windows.Forms.Button();
            this.mMarginLowIgnore = new System.Windows.Forms.Button();
            this.mMarginLow = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOn
            // 
            this.mOn.Location = new System.Drawing.Point(302, 31);
            this.mOn.Name = "mOn";
            this.mOn.Size = new System.Drawing.Size(206, 35);
            this.mOn.TabIndex = 0;
            this.mOn.Text = "On";
            this.mOn.UseVisualStyleBackColor = true;
            this.mOn.Click += new System.EventHandler(this.mButtonClick);
            // 
            // mOff
            // 
            this.mOff.Location = new System.Drawing.Point(6, 31);
            this.mOff.Name = "mOff";
            this.mOff.Size = new System.Drawing.Size(206, 35);
            this.mOff.TabIndex = 1;
            this.mOff.Text = "Immediate Off";
            this.mOff.UseVisualStyleBackColor = true;
            this.mOff.Click += new System.EventHandler(this.mButtonClick);
            // 
            // mSoftOff
            // 
            this.mSoftOff.Location = new System.Drawing.Point(6, 72);
            this.mSoftOff.Name = "mSoftOff";
            this.mSoftOff.Size = new System.Drawing.Size(206, 35);
            this.mSoftOff.TabIndex = 2;
            this.mSoftOff.Text = "Soft Off";
            this.mSoftOff.UseVisualStyleBackColor = true;
            this.mSoftOff.Click += new System.EventHandler(this.mButtonClick);
            // 
            // mMarginHighIgnore
            // 
            this.mMarginHighIgnore.Location = new System.Drawing.Point(302, 21);
            this.mMarginHighIgnore.Name = "mMarginHighIgnore";
            this.mMarginHighIgnore.Size = new System.Drawing.Size(206, 35);
            this.mMarginHighIgnore.TabIndex = 3;
            this.mMarginHighIgnore.Text = "Margin High Ignore Faults";
            this.mMarginHighIgnore.UseVisualStyleBackColor = true;
            this.mMarginHighIgnore.Click += new System.EventHandler(this.mButtonClick);
            // 
            // mMarginHigh
            // 
            this.mMarginHigh.Location = new System.Drawing.Point(302, 62);
            this.mMarginHigh.Name = "mMarginHigh";
            this.mMarginHigh.Size = new System.Drawing.Size(206, 35);
            this.mMarginHigh.TabIndex = 4;
            this.mMarginHigh.Text = "Margin High";
            this.mMarginHigh.UseVisualStyleBackColor = true;
            this.mMarginHigh.Click += new System.EventHandler(this.mButtonClick);
            // 
            // mMarginLowIgnore
            // 
            this.mMarginLowIgnore.Location = new System.Drawing.Point(6, 21);
            this.mMarginLowIgnore.Name = "mMarginLowIgnore";
            this.mMarginLowIgnore.Size = new System.Drawing.Size(206, 35);
            this.mMarginLowIgnore.TabIndex = 5;
            this.mMarginLowIgnore.Text = "Margin Low Ignore Faults";
            this.mMarginLowIgnore.UseVisualStyleBackColor = true;
            this.mMarginLowIgnore.Click += new System.EventHandler(this.mButtonClick);
            // 
            // mMarginLow
            // 
            this.mMarginLow.Location = new System.Drawing.Point(6, 62);
            this.mMarginLow.Name = "mMarginLow";
            this.mMarginLow.Size = new System.Drawing.Size(206, 35);
            this.mMarginLow.TabIndex = 6;
            this.mMarginLow.Text = "Margin Low";
            this.mMarginLow.UseVisualStyleBackColor = true;
            this.mMarginLow.Click += new System.EventHandler(this.mButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mOn);
            this.groupBox1.Controls.Add(this.mOff);
            this.groupBox1.Controls.Add(this.mSoftOff);
            this.groupBox1.Location = new System.Drawing.Point(14, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(517, 117);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Turn On/Off";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.mMarginHighIgnore);
            this.groupBox2.Controls.Add(this.mMarginHigh);
            this.groupBox2.Controls.Add(this.mMarginLow);
            this.groupBox2.Controls.Add(this.mMarginLowIgnore);
            this.groupBox2.Location = new System.Drawing.Point(14, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(517, 108);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Margin";
            // 
            // CltPmbusOperation
            // 
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CltPmbusOperation";
            this.Size = new System.Drawing.Size(543, 282);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
