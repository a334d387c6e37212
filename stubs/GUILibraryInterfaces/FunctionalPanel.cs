// Stand-in for the host framework's FunctionalPanel, the base of every panel that the host loads:
// it keeps the panel's declared properties and gives the panel its linker. The layout hooks have
// nothing to do in the stand-in; panels override them.
namespace GUILibraryInterfaces.FunctionalPanel
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GUILibraryInterfaces.Common.PropertyModel;
    using Linker;

    public class FunctionalPanel : UserControl
    {
        private readonly IDictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public FunctionalPanel()
        {
            this.Linker = new DataLinker(this as ILinkerOwner);
        }

        /// <summary>
        /// The linker that notifies this panel, when it is an ILinkerOwner, of linked changes.
        /// </summary>
        public DataLinker Linker { get; private set; }

        public PropertyBinding PSBackColor { get; } = new PropertyBinding();

        public PropertyBinding PSVisible { get; } = new PropertyBinding();

        public PropertyBinding PSWidgetIdentifer { get; } = new PropertyBinding();

        /// <summary>
        /// Declares a property with its value.
        /// </summary>
        protected void SetPropertyValue(string propertyName, object propertyValue)
        {
            this.properties[propertyName] = propertyValue;
        }

        /// <summary>
        /// Returns the value of a property, null for an undeclared one.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            object propertyValue;
            this.properties.TryGetValue(propertyName, out propertyValue);
            return propertyValue;
        }

        /// <summary>
        /// The host's entry point: stores the value of a declared property and returns true, or
        /// returns false for an undeclared one.
        /// </summary>
        public virtual bool UpdatePropertyValue(string propertyName, object propertyValue)
        {
            if (!this.properties.ContainsKey(propertyName))
            {
                return false;
            }
            this.properties[propertyName] = propertyValue;
            return true;
        }

        public virtual void BuildLayout(string context)
        {
        }

        public virtual void DestroyLayout()
        {
        }

        public virtual void Unload()
        {
        }
    }
}
