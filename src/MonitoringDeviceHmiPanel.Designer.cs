using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GUILibraryInterfaces.FunctionalPanel;
using GUILibraryInterfaces.Common.PropertyModel;

namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
	partial class MonitoringDeviceHmiPanel
	{
		/// <summary>
		/// Description of InitializeComponent.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringDeviceHmiPanel));
            this.zoomPanel = new System.Windows.Forms.Panel();
            this.picZoomOut = new System.Windows.Forms.PictureBox();
            this.picZoomIn = new System.Windows.Forms.PictureBox();
            this.tbZoom = new System.Windows.Forms.TrackBar();
            this.pnScrollable = new System.Windows.Forms.Panel();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.zoomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.pnScrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // zoomPanel
            // 
            this.zoomPanel.BackColor = System.Drawing.Color.Silver;
            this.zoomPanel.Controls.Add(this.picZoomOut);
            this.zoomPanel.Controls.Add(this.picZoomIn);
            this.zoomPanel.Controls.Add(this.tbZoom);
            resources.ApplyResources(this.zoomPanel, "zoomPanel");
            this.zoomPanel.Name = "zoomPanel";
            // 
            // picZoomOut
            // 
            this.picZoomOut.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.picZoomOut, "picZoomOut");
            this.picZoomOut.Name = "picZoomOut";
            this.picZoomOut.TabStop = false;
            // 
            // picZoomIn
            // 
            this.picZoomIn.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.picZoomIn, "picZoomIn");
            this.picZoomIn.Name = "picZoomIn";
            this.picZoomIn.TabStop = false;
            // 
            // tbZoom
            // 
            this.tbZoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbZoom.Location = new System.Drawing.Point(3, 23);
            this.tbZoom.Maximum = 100;
            this.tbZoom.Minimum = 50;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbZoom.Size = new System.Drawing.Size(42, 136);
            this.tbZoom.TabIndex = 0;
            this.tbZoom.TickFrequency = 25;
            this.tbZoom.Value = 50;
            this.tbZoom.Scroll += new System.EventHandler(this.tbZoom_Scroll);
            // 
            // pnScrollable
            // 
            this.pnScrollable.AutoScroll = true;
            this.pnScrollable.Controls.Add(this.picImage);
            this.pnScrollable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnScrollable.Location = new System.Drawing.Point(0, 0);
            this.pnScrollable.Name = "pnScrollable";
            this.pnScrollable.Size = new System.Drawing.Size(725, 350);
            this.pnScrollable.TabIndex = 2;
            this.pnScrollable.SizeChanged += new System.EventHandler(this.pnScrollable_SizeChanged);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.picImage, "picImage");
            this.picImage.Name = "picImage";
            this.picImage.TabStop = false;
            // 
            // MonitoringDeviceHmiPanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.zoomPanel);
            this.Controls.Add(this.pnScrollable);
            this.Name = "MonitoringDeviceHmiPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.zoomPanel.ResumeLayout(false);
            this.zoomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            this.pnScrollable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
		}

		#region Form Controls
		#endregion
		private Panel zoomPanel;
        private PictureBox picZoomOut;
        private PictureBox picZoomIn;
        private TrackBar tbZoom;
        private Panel pnScrollable;
        private PictureBox picImage;
		#region Timers

		#endregion
		
		#region Parameters
		#endregion
		
		#region Methods
		void InitializeComponent2()
		{
		  resizePictureDelegate = new ResizePictureDelegate(ResizePicture);
		  refreshPictureDelegate = new RefreshPictureDelegate(RefreshPicture);
          
		  SetPropertyValue(DATA_SOURCE_PMPORT_MODELID, null);
		  SetPropertyValue(DATA_SOURCE_DATASET, null);
		  
		  imageProvider = new Nano3FacadePanel();
		  
		  parameterReferencesCounter = new System.Collections.Generic.Dictionary<string, int>();

          pnScrollable.SuspendLayout();
          
		  ResizePicture();
		  ReLocatePicture();
          	  
          pnScrollable.ResumeLayout(true);
		}
		#endregion
	}
}
