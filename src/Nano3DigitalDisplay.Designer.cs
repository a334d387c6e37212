namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
    using GUILibrary.Controls.Monitoring.DigitalDisplay;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy;

    partial class Nano3DigitalDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Affichage numérique NANO3 -> isame SPM


        /// <summary>
        /// Le LD1A contient a,b,c,d,e,f,g,point().
        /// </summary>
        private const int LD1A_SEGMENT_A = 1;
        private const int LD1A_SEGMENT_B = 2;
        private const int LD1A_SEGMENT_C = 4;
        private const int LD1A_SEGMENT_D = 8;
        private const int LD1A_SEGMENT_E = 16;
        private const int LD1A_SEGMENT_F = 32;
        private const int LD1A_SEGMENT_G = 64;
        private const int LD1A_SEGMENT_POINT = 128;
     

        /// <summary>
        /// Le LD2A contient a,b,c,d,e,f,g,point().
        /// </summary>
        private const int LD2A_SEGMENT_A = 1;
        private const int LD2A_SEGMENT_B = 2;
        private const int LD2A_SEGMENT_C = 4;
        private const int LD2A_SEGMENT_D = 8;
        private const int LD2A_SEGMENT_E = 16;
        private const int LD2A_SEGMENT_F = 32;
        private const int LD2A_SEGMENT_G = 64;
        private const int LD2A_SEGMENT_POINT = 128;

        /// <summary>
        /// Le DOT1 contient L1,UDP,DP2,L3,L2,G3,G2,G1.
        /// </summary>
        private const int DOT1_SEGMENT_L1 = 1;
        private const int DOT1_SEGMENT_UDP = 2;
        private const int DOT1_SEGMENT_DP2 = 4;
        private const int DOT1_SEGMENT_L3 = 8;
        private const int DOT1_SEGMENT_L2 = 16;
        private const int DOT1_SEGMENT_G3 = 32;
        private const int DOT1_SEGMENT_G2 = 64;
        private const int DOT1_SEGMENT_G1 = 128;

        #endregion

        #region Fields

        #region Public

        #endregion

        #region Internal

        ushort ld1a;
        ushort ld2a;
        ushort dot1;

        #endregion

        #region Protected

        #endregion

        #region Private

        #endregion

        #endregion

        #region Properties

        #region Public

        #endregion

        #region Internal

        internal ushort LD1A
        {
            get
            {
                return this.ld1a;
            }
            set
            {
                this.ld1a = value;
            }
        }

        internal ushort LD2A
        {
            get
            {
                return this.ld2a;
            }
            set
            {
                this.ld2a = value;
            }
        }
        internal ushort DOT1
        {
            get
            {
                return this.dot1;
            }
            set
            {
                this.dot1 = value;
            }
        }
        #endregion

        #region Protected

        #endregion

        #region Private

        #endregion

        #endregion

        #region Methods

        #region Public
        #endregion

        #region Internal
        #endregion

        #region Protected
        #endregion

        #region Private
        #endregion

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.SuspendLayout();
            // 
            // digitalDisplay
            // 
            base.CaptionUnit = "";
            base.InterZoneWidth = 30;
            base.NbDigit = ((byte)(4));
            base.PSUnitCaption.AttributeName = "";
            base.PSUnitCaption.AttributeType = "";
            base.PSUnitCaption.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            base.PSValue.AttributeName = "";
            base.PSValue.AttributeType = "";
            base.PSValue.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            base.SegmentDrawMode = GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy.DrawDigitMode.BackgroundImage;
            base.SegmentInactiveAlpha = 60;
            base.SegmentSpaceWidth = 0;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
