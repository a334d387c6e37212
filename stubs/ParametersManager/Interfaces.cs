// Stand-in for the host's parameters manager: the interfaces that the panel calls. The classes
// in ParametersManagerPort.cs implement them in memory.
namespace ParametersManager.Architecture
{
    using ParametersManager.Valorizations.Model;

    public interface IParametersManagerPort
    {
        IModel GetModel(string modelId);

        object GetElement(string path);
    }
}

namespace ParametersManager.Valorizations.Model
{
    using ParametersManager.Valorizations.Groups;

    public interface IModel
    {
        IGroup GetGroup(string groupName);
    }
}

namespace ParametersManager.Valorizations.Groups
{
    using ParametersManager.Valorizations.Parameters;

    public interface IGroup
    {
        IParameter GetParameter(string parameterId);

        void AddParameter(IParameter parameter, string parameterId);

        void RemoveParameter(string parameterId);

        IParameter[] GetParameters();
    }
}

namespace ParametersManager.Valorizations.Parameters
{
    public interface IParameter
    {
        string Id { get; }

        string PMId { get; }

        string Path { get; }
    }
}
