// Stand-in for the host framework's property model: the binding that each PS property of a panel
// or a control carries. Only the members that this project's designer files set.
namespace GUILibraryInterfaces.Common.PropertyModel
{
    /// <summary>
    /// What the host does with the bound attribute.
    /// </summary>
    public enum OperationValue
    {
        None,
        Set
    }

    /// <summary>
    /// Binds a property to an attribute of the host's data.
    /// </summary>
    public class PropertyBinding
    {
        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }
}
