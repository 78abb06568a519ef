using System.ComponentModel;
using System.Windows.Forms;

using VCLib.Expressions.Client;

using MELSAREL.Entities;

namespace ORG.Client
{
	partial class ActorAddressForm
	{
		/////// <summary>
		/////// Обязательная переменная конструктора.
		/////// </summary>
		private IContainer components = null;

		/////// <summary>
		/////// Освободить все используемые ресурсы.
		/////// </summary>
		/////// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/////// <summary>
		/////// Требуемый метод для поддержки конструктора — не изменяйте 
		/////// содержимое этого метода с помощью редактора кода.
		/////// </summary>
		private void InitializeComponents()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ActorAddressForm ) );
			this.ActorLabel = new System.Windows.Forms.Label();
			this.AddressTextLabel = new System.Windows.Forms.Label();
			this.LandCadastreIdLabel = new System.Windows.Forms.Label();
			this.GeoPositionLabel = new System.Windows.Forms.Label();
			this.DateBeginLabel = new System.Windows.Forms.Label();
			this.DateEndLabel = new System.Windows.Forms.Label();
			this.ActorAddressTypeLabel = new System.Windows.Forms.Label();
			this.ActorVCLibLinkBox = new VCLibLinkBox();
			this.AddressTextDbcTextBox = new DbcTextBox();
			this.LandCadastreIdDbcTextBox = new DbcTextBox();
			this.GeoPositionDbcTextBox = new DbcTextBox();
			this.DateBeginVCLibDateBox = new VCLibDateBox();
			this.DateEndVCLibDateBox = new VCLibDateBox();
			this.ActorAddressTypeVCLibLinkBox = new VCLibLinkBox();
			this.label1 = new System.Windows.Forms.Label();
			this.codeDbcTextBox = new DbcTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.postIndexDbcTextBox = new DbcTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.fiasIdDbcTextBox = new DbcTextBox();
			( (System.ComponentModel.ISupportInitialize) ( this.errorProvider ) ).BeginInit();
			this.SuspendLayout();
			// 
			// ToolbarImages
			// 
			this.ToolbarImages.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "ToolbarImages.ImageStream" ) ) );
			this.ToolbarImages.Images.SetKeyName( 0, "" );
			this.ToolbarImages.Images.SetKeyName( 1, "" );
			this.ToolbarImages.Images.SetKeyName( 2, "" );
			this.ToolbarImages.Images.SetKeyName( 3, "Properties.ico" );
			// 
			// ErrorImageList
			// 
			this.ErrorImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "ErrorImageList.ImageStream" ) ) );
			this.ErrorImageList.Images.SetKeyName( 0, "" );
			// 
			// ActorLabel
			// 
			this.ActorLabel.AutoSize = true;
			this.ActorLabel.Location = new System.Drawing.Point( 12, 10 );
			this.ActorLabel.Name = "ActorLabel";
			this.ActorLabel.Size = new System.Drawing.Size( 106, 13 );
			this.ActorLabel.TabIndex = 0;
			this.ActorLabel.Text = "Участник системы:";
			// 
			// AddressTextLabel
			// 
			this.AddressTextLabel.AutoSize = true;
			this.AddressTextLabel.Location = new System.Drawing.Point( 12, 35 );
			this.AddressTextLabel.Name = "AddressTextLabel";
			this.AddressTextLabel.Size = new System.Drawing.Size( 41, 13 );
			this.AddressTextLabel.TabIndex = 2;
			this.AddressTextLabel.Text = "Адрес:";
			// 
			// LandCadastreIdLabel
			// 
			this.LandCadastreIdLabel.AutoSize = true;
			this.LandCadastreIdLabel.Location = new System.Drawing.Point( 12, 60 );
			this.LandCadastreIdLabel.Name = "LandCadastreIdLabel";
			this.LandCadastreIdLabel.Size = new System.Drawing.Size( 85, 13 );
			this.LandCadastreIdLabel.TabIndex = 4;
			this.LandCadastreIdLabel.Text = "LandCadastreId:";
			// 
			// GeoPositionLabel
			// 
			this.GeoPositionLabel.AutoSize = true;
			this.GeoPositionLabel.Location = new System.Drawing.Point( 12, 85 );
			this.GeoPositionLabel.Name = "GeoPositionLabel";
			this.GeoPositionLabel.Size = new System.Drawing.Size( 72, 13 );
			this.GeoPositionLabel.TabIndex = 6;
			this.GeoPositionLabel.Text = "Координаты:";
			// 
			// DateBeginLabel
			// 
			this.DateBeginLabel.AutoSize = true;
			this.DateBeginLabel.Location = new System.Drawing.Point( 12, 110 );
			this.DateBeginLabel.Name = "DateBeginLabel";
			this.DateBeginLabel.Size = new System.Drawing.Size( 74, 13 );
			this.DateBeginLabel.TabIndex = 8;
			this.DateBeginLabel.Text = "Дата начала:";
			// 
			// DateEndLabel
			// 
			this.DateEndLabel.AutoSize = true;
			this.DateEndLabel.Location = new System.Drawing.Point( 12, 135 );
			this.DateEndLabel.Name = "DateEndLabel";
			this.DateEndLabel.Size = new System.Drawing.Size( 92, 13 );
			this.DateEndLabel.TabIndex = 10;
			this.DateEndLabel.Text = "Дата окончания:";
			// 
			// ActorAddressTypeLabel
			// 
			this.ActorAddressTypeLabel.AutoSize = true;
			this.ActorAddressTypeLabel.Location = new System.Drawing.Point( 12, 160 );
			this.ActorAddressTypeLabel.Name = "ActorAddressTypeLabel";
			this.ActorAddressTypeLabel.Size = new System.Drawing.Size( 170, 13 );
			this.ActorAddressTypeLabel.TabIndex = 12;
			this.ActorAddressTypeLabel.Text = "Тип адреса участника системы:";
			// 
			// ActorVCLibLinkBox
			// 
			this.ActorVCLibLinkBox.AllowDbNull = true;
			this.ActorVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ActorVCLibLinkBox.ErrorText = "";
			this.ActorVCLibLinkBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 204 ) ) );
			this.ActorVCLibLinkBox.Location = new System.Drawing.Point( 240, 10 );
			this.ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
			this.ActorVCLibLinkBox.Size = new System.Drawing.Size( 224, 20 );
			this.ActorVCLibLinkBox.TabIndex = 1;
			// 
			// AddressTextDbcTextBox
			// 
			this.AddressTextDbcTextBox.Location = new System.Drawing.Point( 240, 35 );
			this.AddressTextDbcTextBox.Name = "AddressTextDbcTextBox";
			this.AddressTextDbcTextBox.Size = new System.Drawing.Size( 224, 20 );
			this.AddressTextDbcTextBox.TabIndex = 3;
			// 
			// LandCadastreIdDbcTextBox
			// 
			this.LandCadastreIdDbcTextBox.Location = new System.Drawing.Point( 240, 60 );
			this.LandCadastreIdDbcTextBox.Name = "LandCadastreIdDbcTextBox";
			this.LandCadastreIdDbcTextBox.Size = new System.Drawing.Size( 224, 20 );
			this.LandCadastreIdDbcTextBox.TabIndex = 5;
			// 
			// GeoPositionDbcTextBox
			// 
			this.GeoPositionDbcTextBox.Location = new System.Drawing.Point( 240, 85 );
			this.GeoPositionDbcTextBox.Name = "GeoPositionDbcTextBox";
			this.GeoPositionDbcTextBox.Size = new System.Drawing.Size( 224, 20 );
			this.GeoPositionDbcTextBox.TabIndex = 7;
			// 
			// DateBeginVCLibDateBox
			// 
			this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DateBeginVCLibDateBox.ReadOnly = true;
			this.DateBeginVCLibDateBox.Location = new System.Drawing.Point( 240, 110 );
			this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
			this.DateBeginVCLibDateBox.Size = new System.Drawing.Size( 120, 20 );
			this.DateBeginVCLibDateBox.TabIndex = 9;
			// 
			// DateEndVCLibDateBox
			// 
			this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DateEndVCLibDateBox.ReadOnly = true;
			this.DateEndVCLibDateBox.Location = new System.Drawing.Point( 240, 135 );
			this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
			this.DateEndVCLibDateBox.Size = new System.Drawing.Size( 120, 20 );
			this.DateEndVCLibDateBox.TabIndex = 11;
			// 
			// ActorAddressTypeVCLibLinkBox
			// 
			this.ActorAddressTypeVCLibLinkBox.AllowDbNull = true;
			this.ActorAddressTypeVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ActorAddressTypeVCLibLinkBox.ErrorText = "";
			this.ActorAddressTypeVCLibLinkBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 204 ) ) );
			this.ActorAddressTypeVCLibLinkBox.Location = new System.Drawing.Point( 240, 160 );
			this.ActorAddressTypeVCLibLinkBox.Name = "ActorAddressTypeVCLibLinkBox";
			this.ActorAddressTypeVCLibLinkBox.Size = new System.Drawing.Size( 224, 20 );
			this.ActorAddressTypeVCLibLinkBox.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 12, 186 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 68, 13 );
			this.label1.TabIndex = 14;
			this.label1.Text = "Код адреса:";
			// 
			// codeDbcTextBox
			// 
			this.codeDbcTextBox.Location = new System.Drawing.Point( 240, 186 );
			this.codeDbcTextBox.Name = "codeDbcTextBox";
			this.codeDbcTextBox.Size = new System.Drawing.Size( 224, 20 );
			this.codeDbcTextBox.TabIndex = 15;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 12, 212 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 99, 13 );
			this.label2.TabIndex = 16;
			this.label2.Text = "Почтовый индекс:";
			// 
			// postIndexDbcTextBox
			// 
			this.postIndexDbcTextBox.Location = new System.Drawing.Point( 240, 212 );
			this.postIndexDbcTextBox.Name = "postIndexDbcTextBox";
			this.postIndexDbcTextBox.Size = new System.Drawing.Size( 224, 20 );
			this.postIndexDbcTextBox.TabIndex = 17;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 12, 238 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 65, 13 );
			this.label3.TabIndex = 18;
			this.label3.Text = "Код ФИАС:";
			// 
			// fiasIdDbcTextBox
			// 
			this.fiasIdDbcTextBox.AllowDbNull = true;
			this.fiasIdDbcTextBox.Location = new System.Drawing.Point( 240, 238 );
			this.fiasIdDbcTextBox.Name = "fiasIdDbcTextBox";
			this.fiasIdDbcTextBox.Size = new System.Drawing.Size( 224, 20 );
			this.fiasIdDbcTextBox.TabIndex = 19;
			// 
			// ActorAddressForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.fiasIdDbcTextBox );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.postIndexDbcTextBox );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.codeDbcTextBox );
			this.Controls.Add( this.ActorLabel );
			this.Controls.Add( this.ActorVCLibLinkBox );
			this.Controls.Add( this.AddressTextLabel );
			this.Controls.Add( this.AddressTextDbcTextBox );
			this.Controls.Add( this.LandCadastreIdLabel );
			this.Controls.Add( this.LandCadastreIdDbcTextBox );
			this.Controls.Add( this.GeoPositionLabel );
			this.Controls.Add( this.GeoPositionDbcTextBox );
			this.Controls.Add( this.DateBeginLabel );
			this.Controls.Add( this.DateBeginVCLibDateBox );
			this.Controls.Add( this.DateEndLabel );
			this.Controls.Add( this.DateEndVCLibDateBox );
			this.Controls.Add( this.ActorAddressTypeLabel );
			this.Controls.Add( this.ActorAddressTypeVCLibLinkBox );
			this.FetchMode = GEst.UI.FetchMode.Default;
			this.MinimumSize = new System.Drawing.Size( 480, 271 );
			this.Name = "ActorAddressForm";
			this.Size = new System.Drawing.Size( 480, 271 );
			( (System.ComponentModel.ISupportInitialize) ( this.errorProvider ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		internal System.Windows.Forms.Label ActorLabel;
		private System.Windows.Forms.Label AddressTextLabel;
		private System.Windows.Forms.Label LandCadastreIdLabel;
		private System.Windows.Forms.Label GeoPositionLabel;
		private System.Windows.Forms.Label DateBeginLabel;
		private System.Windows.Forms.Label DateEndLabel;
		private System.Windows.Forms.Label ActorAddressTypeLabel;

		/////// <summary>
		/////// Dbc-связка для выбора участника системы.
		/////// </summary>
		private VCLibLinkBox ActorVCLibLinkBox;

		private DbcTextBox AddressTextDbcTextBox;

		private DbcTextBox LandCadastreIdDbcTextBox;

		private DbcTextBox GeoPositionDbcTextBox;

		private VCLibDateBox DateBeginVCLibDateBox;

		private VCLibDateBox DateEndVCLibDateBox;

		private VCLibLinkBox ActorAddressTypeVCLibLinkBox;
		private Label label1;
		private DbcTextBox codeDbcTextBox;
		private Label label2;
		private DbcTextBox postIndexDbcTextBox;
		private Label label3;
		private DbcTextBox fiasIdDbcTextBox;
	}
}
