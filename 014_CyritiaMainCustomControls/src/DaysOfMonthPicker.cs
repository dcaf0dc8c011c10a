/*
 * Shows days 1 to 31 as clickable labels and keeps a list of the selected day numbers. Each day
 * has a label and a check image at the same spot, linked to each other through Tag. Clicking the
 * label shows the image and adds the day; clicking the image shows the label again and removes the
 * day. The controls are built once, on Load or on the first Value assignment. DataChanged turns
 * true on a user change and false after Value is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cyritia.Main.CustomControls.Utils;
using Cyritia.Main.Common;


namespace Cyritia.Main.CustomControls
{
	/// <summary>
	/// Summary description for DaysOfMonthPicker.
	/// </summary>
	public class DaysOfMonthPicker : UserControl
	{
		private System.ComponentModel.IContainer components;
		internal Panel Panel1;
		internal Panel Panel2;
		internal Panel SubPanel;

		public bool DataChanged
		{
			get
			{
				return mDataChanged;
			}
			set
			{
				mDataChanged = value;
			}
		}

        private List<int> mSelected = new List<int>();
		/// <summary>
		/// Holds the 31 day labels at indexes 0 to 30; the last slot stays empty.
		/// </summary>
		private readonly Label[] mLabels = new Label[32];
		private bool mDataChanged;
		/// <summary>
		/// Set once the day controls exist, so LoadControl builds them only one time.
		/// </summary>
		private bool mIsLoaded;

		/// <summary>
		/// Summary description for DaysOfMonthPicker.
		/// </summary>
        public DaysOfMonthPicker()
        {
            //This call is required by the Win Form Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing ) 
                if (components != null) 
                {
                    components.Dispose();
                }
            base.Dispose( disposing );
        }
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Panel1 = new Panel();
            Panel2 = new Panel();
            SubPanel = new Panel();
            SubPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.BackColor = Color.Black;
            Panel1.Location = new Point(4, 4);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(158, 4);
            Panel1.TabIndex = 0;
            // 
            // Panel2
            // 
            Panel2.BackColor = Color.Black;
            Panel2.Location = new Point(4, 112);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(158, 4);
            Panel2.TabIndex = 1;
            // 
            // SubPanel
            // 
            SubPanel.BorderStyle = BorderStyle.Fixed3D;
            SubPanel.Controls.AddRange(new Control[] {Panel1, Panel2});
            SubPanel.Dock = DockStyle.Fill;
            SubPanel.Name = "SubPanel";
            SubPanel.Size = new Size(170, 124);
            SubPanel.TabIndex = 2;
            // 
            // DaysOfMonthPicker
            // 
            BackColor = SystemColors.Window;
            Controls.AddRange(new Control[] {SubPanel});
            Name = "DaysOfMonthPicker";
            Size = new Size(170, 124);
            SubPanel.ResumeLayout(false);
            ResumeLayout(false);
            Load += DaysOfMonthPicker_Load;
        }

        private void LoadControl()
        {
            if (mIsLoaded) {
                return;
            }

            Label label1 = new Label();
            PictureBox newPic = null;
            int i = 0;
            int top = 12;
            int left = 4;

            Bitmap bmp = null;

            // In design mode nothing is built, so mIsLoaded stays false.
            if (DesignMode) {
                return;
            }

			bmp = new Bitmap(ClientUtil.Images.GetImage(ImagePositions.Check_White));

			// Lays out seven days per row, 22 pixels apart, with rows 20 pixels apart; day 8 lands
			// at (4, 32) and day 31 at (48, 92).
			for (i = 0; i <= 30; i++)
			{
				label1 = new Label();
				label1.Location = new Point(left, top);
				label1.Size = new Size(18, 16);
				label1.Text = (i + 1).ToString();
				SubPanel.Controls.Add(label1);
				label1.Visible = true;

				newPic = new PictureBox();
				newPic.Location = new Point(left, top);
				newPic.Size = new Size(18, 16);
				SubPanel.Controls.Add(newPic);
				newPic.Visible = false;

				// Every image box shares one bitmap instance.
				newPic.Image = bmp;
				newPic.Tag = label1;
				newPic.BackColor = Color.Transparent;
				label1.Tag = newPic;
				mLabels[i] = label1;


				newPic.Click += PictureBox_Click;
				label1.Click += Label_Click;

				left = left + 22;
				if (i % 7 == 6)
				{
					top = top + 20;
					left = 4;
				}
				DataChanged = false;
				mIsLoaded = true;
			}
        }

        private void DaysOfMonthPicker_Load(object sender, EventArgs e)
        {
            if (DesignMode) {
                return;
            }

            LoadControl();
            
        }

		/// <summary>
		/// Hides the image and shows the label again; DataChanged is set only if the day was
		/// selected.
		/// </summary>
		private void PictureBox_Click(object sender, EventArgs e)
		{
			Label label1 = new Label();
			PictureBox pic = (PictureBox) sender;
			label1 = (Label) pic.Tag;
			pic.Visible = false;
			label1.Visible = true;
			label1.BringToFront();
			if (mSelected.Contains(Convert.ToInt32(label1.Text)))
			{
				mSelected.Remove(Convert.ToInt32(label1.Text));
				mDataChanged = true;
			}
		}

		private void Label_Click(object sender, EventArgs e)
		{
			Label label1 = new Label();

			label1 = (Label) sender;
			PictureBox pic = (PictureBox) label1.Tag;
			pic.Visible = true;
			pic.BringToFront();
			label1.Visible = false;
			// Adding only when absent keeps each day in the list at most once.
			if (!mSelected.Contains(Convert.ToInt32(label1.Text)))
			{
				mSelected.Add(Convert.ToInt32(label1.Text));
				mDataChanged = true;
			}
		}

		public List<int> Value
		{
			get
			{
                // Returns the live list, so outside changes to it alter the selection without
                // updating the display.
                return mSelected;
			}
			set
			{
				if (value == null)
				{
					value = new List<int>();
				}
				// Building the controls first gives UpdateDays labels to toggle when Value is set
				// before Load.
				if (!mIsLoaded)
				{
					LoadControl();
				}
				mSelected = value;
				UpdateDays();
				// A selection set through Value counts as unchanged.
				mDataChanged = false;

			}
		}

		private void UpdateDays()
		{
			int i = 0;
			for (i = 0; i <= 30; i++)
			{
				// Day numbers outside 1 to 31 stay in the list but are shown nowhere.
				if (mSelected.Contains(Convert.ToInt32(i + 1)))
				{
					SelectItem(i);
				}
				else
				{
					DeselectItem(i);
				}
			}
		}

		private void SelectItem(int i)
		{
			// Reuses the click handlers with a null EventArgs, so the display and the list end up
			// just as a user click would leave them.
			Label_Click(mLabels[i], null);
		}

		private void DeselectItem(int i)
		{
			PictureBox_Click(mLabels[i].Tag, null);
		}
	}
}
