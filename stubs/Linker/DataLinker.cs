// Stand-in for the host framework's linker: it follows an attribute of an element of a parameters
// manager and tells its owner of each change.
namespace Linker
{
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Parameters;

    /// <summary>
    /// Told by its linker of each change of a linked attribute.
    /// </summary>
    public interface ILinkerOwner
    {
        void NotificationLinkedDataHasChanged(object objectId, object newValue);
    }

    public class DataLinker
    {
        private const string ATTRIBUTE_PREFIX = "ATB#";

        private readonly ILinkerOwner owner;

        public DataLinker(ILinkerOwner owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Links the attribute that completePath names, as "PMId|element path|ATB#attribute": each
        /// later change of it calls the owner's NotificationLinkedDataHasChanged with objectId.
        /// </summary>
        public void RegisterLink(object objectId, string completePath)
        {
            string[] parts = completePath.Split('|');
            string elementPath = string.Join("|", parts, 1, parts.Length - 2);
            string attribute = parts[parts.Length - 1].Substring(ATTRIBUTE_PREFIX.Length);

            Parameter element = (Parameter)ParametersManagerPort.Find(parts[0]).GetElement(elementPath);
            element.AttributeChanged += (changedAttribute, newValue) =>
            {
                if (changedAttribute == attribute)
                {
                    this.owner.NotificationLinkedDataHasChanged(objectId, newValue);
                }
            };
        }
    }
}
