using App.Components;
using App.Shared;
using CustomControls;
using IActorIndicator = Indicators.ValueDetail.ActorIndicatorValueDetail;

namespace ActorIndicators
{
	public class ActorIndicatorValueDetailForm : StaffPositionFormBase
	{
		private LinkBox ActorIndicatorValueRaldaViaLinkBox;
		private LinkBox ActorIndicatorDetailRaldaViaLinkBox;
		private LinkBox ActivityRaldaViaLinkBox;

		private IActorIndicator ActorIndicator
		{
			get { return (IActorIndicator)this.Entity; }
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ActorIndicatorValueDetailForm()
		{
			InitializeComponent();
		}

		protected override void InitializeDataBindings()
		{
			this.ActorIndicatorValueRaldaViaLinkBox.Bind(IActorIndicator.ActorIndicatorValueName);
			this.RegisterControl(this.ActorIndicatorValueRaldaViaLinkBox);
			this.ActorIndicatorDetailRaldaViaLinkBox.Bind(IActorIndicator.ActorIndicatorDetailName);
			this.RegisterControl(this.ActorIndicatorDetailRaldaViaLinkBox);
			this.ActivityRaldaViaLinkBox.Bind(IActorIndicator.ActivityName);
			this.RegisterControl(this.ActivityRaldaViaLinkBox);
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActorIndicatorValueDetailForm));
			System.Windows.Forms.Label ActorIndicatorValueLabel = new System.Windows.Forms.Label();
			this.ActorIndicatorValueRaldaViaLinkBox = new LinkBox();
			System.Windows.Forms.Label ActorIndicatorDetailLabel = new System.Windows.Forms.Label();
			this.ActorIndicatorDetailRaldaViaLinkBox = new LinkBox();
			System.Windows.Forms.Label ActivityLabel = new System.Windows.Forms.Label();
			this.ActivityRaldaViaLinkBox = new LinkBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// ActorIndicatorValueLabel
			// 
			ActorIndicatorValueLabel.AutoSize = true;
			ActorIndicatorValueLabel.Location = new System.Drawing.Point(12, 10);
			ActorIndicatorValueLabel.Name = "ActorIndicatorValueLabel";
			ActorIndicatorValueLabel.Size = new System.Drawing.Size(124, 20);
			ActorIndicatorValueLabel.TabIndex = 0;
			ActorIndicatorValueLabel.Text = "Значения показателей:";
			// 
			// ActorIndicatorValueRaldaViaLinkBox
			// 
			this.ActorIndicatorValueRaldaViaLinkBox.Location = new System.Drawing.Point(240, 10);
			this.ActorIndicatorValueRaldaViaLinkBox.Name = "ActorIndicatorValueRaldaViaLinkBox";
			this.ActorIndicatorValueRaldaViaLinkBox.Size = new System.Drawing.Size(224, 20);
			this.ActorIndicatorValueRaldaViaLinkBox.TabIndex = 1;
			// 
			// ActorIndicatorDetailLabel
			// 
			ActorIndicatorDetailLabel.AutoSize = true;
			ActorIndicatorDetailLabel.Location = new System.Drawing.Point(12, 35);
			ActorIndicatorDetailLabel.Name = "ActorIndicatorDetailLabel";
			ActorIndicatorDetailLabel.Size = new System.Drawing.Size(124, 20);
			ActorIndicatorDetailLabel.TabIndex = 2;
			ActorIndicatorDetailLabel.Text = "Детализация показателя:";
			// 
			// ActorIndicatorDetailRaldaViaLinkBox
			// 
			this.ActorIndicatorDetailRaldaViaLinkBox.Location = new System.Drawing.Point(240, 35);
			this.ActorIndicatorDetailRaldaViaLinkBox.Name = "ActorIndicatorDetailRaldaViaLinkBox";
			this.ActorIndicatorDetailRaldaViaLinkBox.Size = new System.Drawing.Size(224, 20);
			this.ActorIndicatorDetailRaldaViaLinkBox.TabIndex = 3;
			// 
			// ActivityLabel
			// 
			ActivityLabel.AutoSize = true;
			ActivityLabel.Location = new System.Drawing.Point(12, 60);
			ActivityLabel.Name = "ActivityLabel";
			ActivityLabel.Size = new System.Drawing.Size(124, 20);
			ActivityLabel.TabIndex = 4;
			ActivityLabel.Text = "Вид деятельности:";
			// 
			// ActivityRaldaViaLinkBox
			// 
			this.ActivityRaldaViaLinkBox.Location = new System.Drawing.Point(240, 60);
			this.ActivityRaldaViaLinkBox.Name = "ActivityRaldaViaLinkBox";
			this.ActivityRaldaViaLinkBox.Size = new System.Drawing.Size(224, 20);
			this.ActivityRaldaViaLinkBox.TabIndex = 5;
			// 
			// ActorIndicatorValueDetailForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(ActorIndicatorValueLabel);
			this.Controls.Add(this.ActorIndicatorValueRaldaViaLinkBox);
			this.Controls.Add(ActorIndicatorDetailLabel);
			this.Controls.Add(this.ActorIndicatorDetailRaldaViaLinkBox);
			this.Controls.Add(ActivityLabel);
			this.Controls.Add(this.ActivityRaldaViaLinkBox);
			this.Name = "ActorIndicatorValueDetailForm";
			this.ClientSize = new System.Drawing.Size(490, 110);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
