/*
 * Shows a zoomable, horizontally centred snapshot of an image panel whose state follows three
 * device parameters, LD1A, LD2A and DOT1. BuildLayout resolves the model and those parameters and
 * adds them to a shared, reference-counted active monitoring group, and DestroyLayout takes them
 * back out. Setting the dataset property registers a link for each parameter of the named group,
 * and linked value changes arrive in NotificationLinkedDataHasChanged, which writes the value into
 * the image provider and redraws it as a bitmap. The zoom bar and panel resizes rescale and
 * recentre the picture box, and every picture-box update goes through NotifyPicImageHaveToChange
 * under one lock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using GUILibraryInterfaces.FunctionalPanel;
using GUILibraryInterfaces.Common.PropertyModel;

using Linker;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;


namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
  /// <summary>
  /// Description of MonitoringDeviceHmiPanel.
  /// </summary>
  public partial class MonitoringDeviceHmiPanel : FunctionalPanel, ILinkerOwner
  {
    private const string ACTIVE_MONITORING_GROUP  = "ActiveMonitoringParameterList";    
    
    private const string DATA_SOURCE_DATASET           = "DATA_SOURCE_DATASET";
    private const string DATA_SOURCE_PMPORT_MODELID    = "DATA_SOURCE_PMPORT_MODELID";
    
    /// <summary>
    /// Each id here is matched against IParameter.Id in the notification switch and against the
    /// same id in RefreshPicture, and is also appended to the element path in BuildLayout.
    /// </summary>
    private const string PARAM_LD1A      = "LD1A";
    private const string PARAM_LD1A_PATH = "LD1A";
    private const string PARAM_LD2A      = "LD2A";
    private const string PARAM_LD2A_PATH = "LD2A";
    private const string PARAM_DOT1      = "DOT1";
    private const string PARAM_DOT1_PATH = "DOT1";
    
    /// <summary>
    /// Shared by RefreshPicture and NotifyPicImageHaveToChange; the second takes it again while the
    /// first holds it, which works because Monitor locks are re-entrant on the same thread.
    /// </summary>
    object thisLock = new object();
    
    /// <summary>
    /// Replaced on every add or remove with the counter dictionary of the current group, so it
    /// holds whatever group was used last.
    /// </summary>
    IDictionary<string, int> parameterReferencesCounter;
    
    // The counters of each group, shared by all the panels that monitor through it.
    static ConditionalWeakTable<IGroup, Dictionary<string, int>> groupReferencesCounters = new ConditionalWeakTable<IGroup, Dictionary<string, int>>();
    
    IParameter ld1aParameter = null;
    IParameter ld2aParameter = null;
    IParameter dot1Parameter = null;
    
    /// <summary>
    /// Holds the LD1A, LD2A and DOT1 values and is rendered off screen; only its bitmap is shown.
    /// </summary>
    Nano3FacadePanel imageProvider = null;
    
    IModel model;
    
    #region Parameters
    
    #endregion
    
    #region Constructor
    /// <summary>
    /// Constructor MonitoringDeviceHmiPanel
    /// </summary>
    public MonitoringDeviceHmiPanel()
    {
      InitializeComponent();
      // Must run after InitializeComponent, because it reads tbZoom and pnScrollable to set the
      // first size and position.
      InitializeComponent2();
    }
    #endregion
    
    #region IsLinked
    void ILinkerOwner.NotificationLinkedDataHasChanged(object objectId, object newValue)
    {
      IParameter paramChanged = objectId as IParameter;
      if (paramChanged != null)
      {
        switch(paramChanged.Id)
        {
          case PARAM_LD1A:
            // Convert.ToUInt16 gives 0 for null and throws for values outside 0 to 65535, so a bad
            // value stops the refresh before the provider changes.
            RefreshPicture(PARAM_LD1A, Convert.ToUInt16(newValue));
            break;
          case PARAM_LD2A:
            RefreshPicture(PARAM_LD2A, Convert.ToUInt16(newValue));
            break;
          case PARAM_DOT1:
            RefreshPicture(PARAM_DOT1, Convert.ToUInt16(newValue));
            break;
          default:
            break;
        }
      }
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// Example: PMId "P", Path "A|B" and attribute "Value" give "P|A|B|ATB#Value".
    /// </summary>
    private string BuildCompletePath(IParameter parameter, string attributeID)
    {
      return parameter.PMId + "|" + parameter.Path + "|ATB#" + attributeID;
    }
    
    private void ResizePicture()
    {
      // The designer limits the bar to 50 through 100, so the scale runs from half size to full
      // size; at value 75 a provider 300 wide gives 225.
      var newW = (float)imageProvider.Width * tbZoom.Value / tbZoom.Maximum;
      var newH = (float)imageProvider.Height * tbZoom.Value / tbZoom.Maximum;
      NotifyPicImageHaveToChange(new Size((int)newW, (int)newH));
    }
    
    private void ReLocatePicture()
    {
      // Reads picImage.Width, so any resize has to come first. Example: panel 725 and picture 400
      // give x = 362.5 - 200, cut to 162. A picture wider than the panel gives a negative x.
      var x = pnScrollable.Width / 2f - picImage.Width / 2f;
      NotifyPicImageHaveToChange(new Point((int)x, picImage.Location.Y));
    }
    
    private delegate void RefreshPictureDelegate(string paramID, ushort paramValue);
    private void RefreshPicture(string paramID, ushort paramValue)
    {
      lock (thisLock)
      {
        switch (paramID) {
          case PARAM_LD1A:
            imageProvider.LD1A = paramValue;
            break;
          case PARAM_LD2A:
            imageProvider.LD2A = paramValue;
            break;
          case PARAM_DOT1:
            imageProvider.DOT1 = paramValue;
            break;
          default:
            break;
        }
            
        // The bitmap is always the provider's full size; zooming only changes the picture box's
        // client size.
        Bitmap bitmap = new Bitmap(imageProvider.Width, imageProvider.Height);
        imageProvider.DrawToBitmap(bitmap, imageProvider.Bounds);
        // Mono's DrawToBitmap leaves out child controls, so the display is drawn over the facade here.
        foreach (Control child in imageProvider.Controls)
          child.DrawToBitmap(bitmap, child.Bounds);
        // Ownership of the bitmap passes to picImage, which disposes it when the next one arrives.
        NotifyPicImageHaveToChange(bitmap);
      }
    }

    private delegate void ResizePictureDelegate();
    private ResizePictureDelegate resizePictureDelegate;
    
    private RefreshPictureDelegate refreshPictureDelegate;

    private void NotifyPicImageHaveToChange(object args)
    {
      lock (thisLock)
      {
        // Argument types other than Bitmap, Size and Point are ignored.
        if (args is Bitmap)
        {
          Bitmap image = args as Bitmap;
          if (picImage.Image != null)
          {
            // The old image is disposed before the new one is set, so each refresh frees the
            // previous bitmap.
            picImage.Image.Dispose();
            picImage.Image = null;
          }
          picImage.Image = image;
        }
        else if (args is Size)
        {
          picImage.ClientSize = (Size)args;
        }
        else if (args is Point)
        {
          picImage.Location = (Point)args;
        }
      }
    }
    
    void tbZoom_Scroll(object sender, EventArgs e)
    {
      // Suspending layout lets the size and location changes settle in one layout pass on resume.
      pnScrollable.SuspendLayout();
      
      ResizePicture();
      ReLocatePicture();
      
      pnScrollable.ResumeLayout(true);
    }
    
    void pnScrollable_SizeChanged(object sender, EventArgs e)
    {
      pnScrollable.SuspendLayout();
      
      // Only recentres; the picture's size depends on the zoom bar, not on the panel.
      ReLocatePicture();
      
      pnScrollable.ResumeLayout(true);
    }
    
    private void AddActiveMonitoringParameter(IParameter parameter)
    {
      AddOrRemoveActiveMonitoringParameter("ADD", parameter);
    }
    
    private void RemoveActiveMonitoringParameter(IParameter parameter)
    {
      AddOrRemoveActiveMonitoringParameter("REMOVE", parameter);
    }
    
    /// <summary>
    /// Keeps one shared group entry per id: only the first ADD puts the parameter in the group and
    /// only the REMOVE that brings the count to 0 takes it out. Each REMOVE must follow a matching
    /// ADD, or the counter lookup throws.
    /// The counts belong to the group, so panels on the same model share them.
    /// </summary>
    private void AddOrRemoveActiveMonitoringParameter(string operation, IParameter parameter)
    {
      // kernel is fetched but not used in this method.
      var kernel = GetPropertyValue("KERNEL");
      
      IGroup paramGroup = model.GetGroup(ACTIVE_MONITORING_GROUP);
      // GetOrCreateValue gives an empty dictionary the first time a group is seen.
      parameterReferencesCounter = groupReferencesCounters.GetOrCreateValue(paramGroup);
      string paramID = parameter.Id;
      
      if (operation == "ADD")
      {
        if (paramGroup.GetParameter(paramID) == null)
        {
          paramGroup.AddParameter(parameter, paramID);
          // Dictionary.Add throws if the id is already counted but the group had lost the
          // parameter.
          parameterReferencesCounter.Add(paramID, 1);
        }
        else
        {
          parameterReferencesCounter[paramID] += 1;
        }
      }
      if (operation == "REMOVE")
      {
        // The indexer throws KeyNotFoundException when no matching ADD counted this id.
        parameterReferencesCounter[paramID] -= 1;
        if (parameterReferencesCounter[paramID] == 0)
        {
          paramGroup.RemoveParameter(paramID);
          parameterReferencesCounter.Remove(paramID);
        }
      }
    }
    #endregion
    
    #region PropertySheet methods

    #endregion

    #region IDataSource methods
    
    /// <summary>
    /// Called by the framework when an property as changed
    /// </summary>
    /// <param name="propertyName">Name of the property</param>
    /// <param name="propertyValue">Value of the property</param>
    public override bool UpdatePropertyValue(string propertyName, object propertyValue)
    {
      bool result = base.UpdatePropertyValue(propertyName, propertyValue);
      if (result)
      {
        // The name comparison ignores case. Nothing happens unless the base class accepted the
        // value.
        if(string.Compare(propertyName, DATA_SOURCE_DATASET, true) == 0)
        {
          var dataSourceModelProvider = GetPropertyValue(DATA_SOURCE_PMPORT_MODELID);
          var dataSourceGroupName = propertyValue;
          
          if (dataSourceModelProvider != null && dataSourceGroupName != null)
          {
            // The model-id property must already hold a port and model id pair; another type makes
            // this cast throw.
            KeyValuePair<IParametersManagerPort, string> dataSource = (KeyValuePair<IParametersManagerPort, string>)dataSourceModelProvider;
            var dataSourceModel = dataSource.Key.GetModel(dataSource.Value);
            
            var kernel = GetPropertyValue("KERNEL");
            
            IGroup dataSourceGroup = dataSourceModel.GetGroup(dataSourceGroupName as string);
            IParameter[] dataSourceParameter = dataSourceGroup.GetParameters();
            foreach(IParameter param in dataSourceParameter)
            {
              // Links every parameter in the dataset group, not only the three the notification
              // switch reacts to; changes to the others are ignored there.
              Linker.RegisterLink(param, BuildCompletePath(param, "Value"));
            }
          }
        }
      }
      
      return result;
    }
    #endregion
    
    #region IFunctionalPanel methods

    /// <summary>
    /// Build the layout of the panel. Each panel could have different layout given by context parameter
    /// </summary>
    /// <param name="context">Context of the layout. Mono layout that can accept different layout are DashBoard and Projector</param>
    public override void BuildLayout(string context)
    {                                                   
      base.BuildLayout(context);
      
      var modelProvider = GetPropertyValue(DATA_SOURCE_PMPORT_MODELID);
      // When no port and model id pair is set, model stays null and nothing is monitored, so
      // DestroyLayout later skips removal.
      if(modelProvider != null && modelProvider is KeyValuePair<IParametersManagerPort, string>)
      {
        KeyValuePair<IParametersManagerPort, string> modelIdParameter = (KeyValuePair<IParametersManagerPort, string>)modelProvider;
        IParametersManagerPort pmPort = modelIdParameter.Key;
        model = pmPort.GetModel(modelIdParameter.Value);
        
        // GetElement results are cast with as, so an element that is not an IParameter becomes
        // null before it is added.
        ld1aParameter = pmPort.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#"+PARAM_LD1A) as IParameter;
        ld2aParameter = pmPort.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#"+PARAM_LD2A) as IParameter;
        dot1Parameter = pmPort.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#"+PARAM_DOT1) as IParameter;
        
        AddActiveMonitoringParameter(ld1aParameter);
        AddActiveMonitoringParameter(ld2aParameter);
        AddActiveMonitoringParameter(dot1Parameter);
      }
    }
    
    /// <summary>
    /// Destroy the layout
    /// </summary>
    public override void DestroyLayout()
    {
      base.DestroyLayout();
      
      // The three removals mirror the three adds in BuildLayout and keep the shared counts
      // balanced.
      if(model != null)
      {
        RemoveActiveMonitoringParameter(ld1aParameter);
        RemoveActiveMonitoringParameter(ld2aParameter);
      	RemoveActiveMonitoringParameter(dot1Parameter);
      }
      // Clearing model makes a second DestroyLayout skip removal, which would otherwise throw on
      // ids already taken out.
      model = null;
    }

    /// <summary>
    /// Actions to performs prior to be unloaded
    /// </summary>
    public override void Unload()
    {
      // Clearing model here means a DestroyLayout after Unload does not remove the parameters from
      // the shared group.
      model = null;
      base.Unload();
    }
    
    #endregion
  }
}
