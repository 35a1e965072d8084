using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ABB.Robotics.Tps.Windows.Forms;
using ABB.Robotics.Taf.Base;

namespace ABB.Robotics.ProductionScreen.Base
{
	/// <summary>
	/// Base for production screen controls. Derived classes supply install/uninstall and
	/// activate/deactivate.
	/// </summary>
	public abstract class ControlBase : TpsControl, ITacSetup, ITacActivation
	{
		#region Constructor
		public ControlBase()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		#endregion

		#region ITacSetup Interface
		public abstract void Uninstall();
		public abstract bool Install(object sender, object data);
		#endregion

		#region ITacActivation Interface
		public abstract void Activate();
		public abstract void Deactivate();
		#endregion

		#region Public Member
		public event SelectedHandler Selected;
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Skips a repeated Dispose call. base.Dispose sits in finally so it still runs if
			// cleanup in try throws.
			if(!base.IsDisposed)
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		#endregion

		#region Implementation Details

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new  System.ComponentModel.ComponentResourceManager(typeof(ControlBase));
			this.SuspendLayout();
			// 
			// ControlBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Size = new System.Drawing.Size(640, 390);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Event Handling Method Selected
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnSelected(EventArgs e)
		{
			// Selected is null when nobody subscribed.
			if(Selected != null)
				Selected(this, e);
		}
		/// <summary>
		/// These overrides only forward to the base. Selected is raised through OnSelected, not by
		/// the mouse handlers here.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
		}
		#endregion
	}
}
