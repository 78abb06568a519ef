namespace App.ActivityUnit
{
  public class ActivityUnitForm : App.Components.StaffPositionFormBase
  {
    private CustomControls.LinkBox ActivityVCLibLinkBox;

    private CustomControls.LinkBox UnitVCLibLinkBox;

    private TextBoxes.DbcTextBox ExpressionDbcTextBox;

    private DateBoxes.DateBox DateBeginVCLibDateBox;

    private DateBoxes.DateBox DateEndVCLibDateBox;

    private System.ComponentModel.IContainer components = null;

    public ActivityUnitForm()
    {
      InitializeComponent();
    }

    protected override void InitializeDataBindings()
    {
      ActivityVCLibLinkBox.Bind(ActivityUnits.ActivityUnit.ActivityKey);
      RegisterControl( ActivityVCLibLinkBox );
      UnitVCLibLinkBox.Bind(ActivityUnits.ActivityUnit.UnitKey);
      RegisterControl( UnitVCLibLinkBox );
      ExpressionDbcTextBox.Bind(ActivityUnits.ActivityUnit.ExpressionKey);
      RegisterControl( ExpressionDbcTextBox );
      DateBeginVCLibDateBox.Bind(ActivityUnits.ActivityUnit.DateBeginKey);
      RegisterControl( DateBeginVCLibDateBox );
      DateEndVCLibDateBox.Bind(ActivityUnits.ActivityUnit.DateEndKey);
      RegisterControl( DateEndVCLibDateBox );
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityUnitForm));
      System.Windows.Forms.Label ActivityLabel = new System.Windows.Forms.Label();
      this.ActivityVCLibLinkBox = new CustomControls.LinkBox();
      System.Windows.Forms.Label UnitLabel = new System.Windows.Forms.Label();
      this.UnitVCLibLinkBox = new CustomControls.LinkBox();
      System.Windows.Forms.Label ExpressionLabel = new System.Windows.Forms.Label();
      this.ExpressionDbcTextBox = new TextBoxes.DbcTextBox();
      System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
      this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
      System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
      this.DateEndVCLibDateBox = new DateBoxes.DateBox();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // ActivityLabel
      // 
      ActivityLabel.AutoSize = true;
      ActivityLabel.Location = new System.Drawing.Point(12, 10);
      ActivityLabel.Name = "ActivityLabel";
      ActivityLabel.Size = new System.Drawing.Size(124, 20);
      ActivityLabel.TabIndex = 0;
      ActivityLabel.Text = "Вид деятельности:";
      // 
      // ActivityVCLibLinkBox
      // 
      this.ActivityVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
      this.ActivityVCLibLinkBox.Name = "ActivityVCLibLinkBox";
      this.ActivityVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
      this.ActivityVCLibLinkBox.TabIndex = 1;
      // 
      // UnitLabel
      // 
      UnitLabel.AutoSize = true;
      UnitLabel.Location = new System.Drawing.Point(12, 35);
      UnitLabel.Name = "UnitLabel";
      UnitLabel.Size = new System.Drawing.Size(124, 20);
      UnitLabel.TabIndex = 2;
      UnitLabel.Text = "Единица измерения:";
      // 
      // UnitVCLibLinkBox
      // 
      this.UnitVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
      this.UnitVCLibLinkBox.Name = "UnitVCLibLinkBox";
      this.UnitVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
      this.UnitVCLibLinkBox.TabIndex = 3;
      // 
      // ExpressionLabel
      // 
      ExpressionLabel.AutoSize = true;
      ExpressionLabel.Location = new System.Drawing.Point(12, 60);
      ExpressionLabel.Name = "ExpressionLabel";
      ExpressionLabel.Size = new System.Drawing.Size(124, 20);
      ExpressionLabel.TabIndex = 4;
      ExpressionLabel.Text = "Выражение:";
      // 
      // ExpressionDbcTextBox
      // 
      this.ExpressionDbcTextBox.Domain = null;
      this.ExpressionDbcTextBox.Location = new System.Drawing.Point(240, 60);
      this.ExpressionDbcTextBox.Name = "ExpressionDbcTextBox";
      this.ExpressionDbcTextBox.Size = new System.Drawing.Size(224, 20);
      this.ExpressionDbcTextBox.TabIndex = 5;
      // 
      // DateBeginLabel
      // 
      DateBeginLabel.AutoSize = true;
      DateBeginLabel.Location = new System.Drawing.Point(12, 85);
      DateBeginLabel.Name = "DateBeginLabel";
      DateBeginLabel.Size = new System.Drawing.Size(124, 20);
      DateBeginLabel.TabIndex = 6;
      DateBeginLabel.Text = "Дата начала:";
      // 
      // DateBeginVCLibDateBox
      // 
      this.DateBeginVCLibDateBox.CustomFormat = null;
      this.DateBeginVCLibDateBox.AllowEmpty = true;
      this.DateBeginVCLibDateBox.ShowPopupButton = true;
      this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 85);
      this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
      this.DateBeginVCLibDateBox.Domain = null;
      this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
      this.DateBeginVCLibDateBox.TabIndex = 7;
      // 
      // DateEndLabel
      // 
      DateEndLabel.AutoSize = true;
      DateEndLabel.Location = new System.Drawing.Point(12, 110);
      DateEndLabel.Name = "DateEndLabel";
      DateEndLabel.Size = new System.Drawing.Size(124, 20);
      DateEndLabel.TabIndex = 8;
      DateEndLabel.Text = "Дата окончания:";
      // 
      // DateEndVCLibDateBox
      // 
      this.DateEndVCLibDateBox.CustomFormat = null;
      this.DateEndVCLibDateBox.AllowEmpty = true;
      this.DateEndVCLibDateBox.ShowPopupButton = true;
      this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 110);
      this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
      this.DateEndVCLibDateBox.Domain = null;
      this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
      this.DateEndVCLibDateBox.TabIndex = 9;
      // 
      // ActivityUnitForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(ActivityLabel);
      this.Controls.Add(this.ActivityVCLibLinkBox);
      this.Controls.Add(UnitLabel);
      this.Controls.Add(this.UnitVCLibLinkBox);
      this.Controls.Add(ExpressionLabel);
      this.Controls.Add(this.ExpressionDbcTextBox);
      this.Controls.Add(DateBeginLabel);
      this.Controls.Add(this.DateBeginVCLibDateBox);
      this.Controls.Add(DateEndLabel);
      this.Controls.Add(this.DateEndVCLibDateBox);
      this.Name = "ActivityUnitForm";
      this.ClientSize = new System.Drawing.Size(490, 160);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
