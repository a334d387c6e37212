namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
    partial class Nano3FacadePanel
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nano3FacadePanel));
            this.nano3DigitalDisplay1 = new DeviceView.TabsPanel.MonitoringPanel.SubPanels.Nano3DigitalDisplay();
            this.SuspendLayout();
            // 
            // nano3DigitalDisplay1
            // 
            this.nano3DigitalDisplay1.BackColor = System.Drawing.Color.Maroon;
            this.nano3DigitalDisplay1.BottomZoneHeight = 15;
            this.nano3DigitalDisplay1.CaptionUnit = "";
            this.nano3DigitalDisplay1.InterZoneWidth = 15;
            resources.ApplyResources(this.nano3DigitalDisplay1, "nano3DigitalDisplay1");
            this.nano3DigitalDisplay1.Name = "nano3DigitalDisplay1";
            this.nano3DigitalDisplay1.NbDigit = ((byte)(4));
            this.nano3DigitalDisplay1.PropertyObjectType = null;
            this.nano3DigitalDisplay1.PSUnitCaption.AttributeName = "";
            this.nano3DigitalDisplay1.PSUnitCaption.AttributeType = "";
            this.nano3DigitalDisplay1.PSUnitCaption.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.nano3DigitalDisplay1.PSValue.AttributeName = "";
            this.nano3DigitalDisplay1.PSValue.AttributeType = "";
            this.nano3DigitalDisplay1.PSValue.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.nano3DigitalDisplay1.SegmentColor = System.Drawing.Color.Red;
            this.nano3DigitalDisplay1.SegmentDrawMode = GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy.DrawDigitMode.BothColors;
            this.nano3DigitalDisplay1.SegmentInactiveAlpha = 20;
            this.nano3DigitalDisplay1.SegmentSpaceWidth = 0;
            this.nano3DigitalDisplay1.SegmentThickness = 4;
            this.nano3DigitalDisplay1.TopZoneHeight = 10;
            this.nano3DigitalDisplay1.Value = "0F";
            // 
            // Nano3FacadePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = global::DeviceView.TabsPanel.MonitoringPanel.SubPanels.Properties.Resources.Facade_ATV12;
            this.Controls.Add(this.nano3DigitalDisplay1);
            this.Name = "Nano3FacadePanel";
            this.ResumeLayout(false);

        }

        #endregion
        private Nano3DigitalDisplay nano3DigitalDisplay1;
    }
}
