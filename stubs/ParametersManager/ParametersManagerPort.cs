// Stand-in for the host's parameters manager: models, groups and parameters held in memory. A
// device's parameters stand at the paths "MDL#<model>|CFG#<configuration>|PRM#<id>".
namespace ParametersManager.Architecture
{
    using System.Collections.Generic;
    using ParametersManager.Valorizations.Model;

    public class ParametersManagerPort : IParametersManagerPort
    {
        private static readonly IDictionary<string, ParametersManagerPort> ports = new Dictionary<string, ParametersManagerPort>();

        private readonly IDictionary<string, IModel> models = new Dictionary<string, IModel>();
        private readonly IDictionary<string, object> elements = new Dictionary<string, object>();

        /// <summary>
        /// Makes a parameters manager that the linker finds by its id.
        /// </summary>
        public ParametersManagerPort(string pmId)
        {
            this.PMId = pmId;
            ports[pmId] = this;
        }

        public string PMId { get; private set; }

        public static ParametersManagerPort Find(string pmId)
        {
            return ports[pmId];
        }

        public DeviceModel AddModel(string modelId)
        {
            DeviceModel model = new DeviceModel(this, modelId);
            this.models[modelId] = model;
            return model;
        }

        internal void AddElement(string path, object element)
        {
            this.elements[path] = element;
        }

        public IModel GetModel(string modelId)
        {
            IModel model;
            this.models.TryGetValue(modelId, out model);
            return model;
        }

        public object GetElement(string path)
        {
            object element;
            this.elements.TryGetValue(path, out element);
            return element;
        }
    }
}

namespace ParametersManager.Valorizations.Model
{
    using System.Collections.Generic;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Groups;
    using ParametersManager.Valorizations.Parameters;

    public class DeviceModel : IModel
    {
        private readonly ParametersManagerPort port;
        private readonly string modelId;
        private readonly IDictionary<string, IGroup> groups = new Dictionary<string, IGroup>();

        internal DeviceModel(ParametersManagerPort port, string modelId)
        {
            this.port = port;
            this.modelId = modelId;
        }

        /// <summary>
        /// Makes a parameter of this model and puts it at its path in the parameters manager.
        /// </summary>
        public Parameter AddParameter(string configuration, string parameterId)
        {
            string path = "MDL#" + this.modelId + "|CFG#" + configuration + "|PRM#" + parameterId;
            Parameter parameter = new Parameter(parameterId, this.port.PMId, path);
            this.port.AddElement(path, parameter);
            return parameter;
        }

        public ParameterGroup AddGroup(string groupName)
        {
            ParameterGroup group = new ParameterGroup();
            this.groups[groupName] = group;
            return group;
        }

        public IGroup GetGroup(string groupName)
        {
            IGroup group;
            this.groups.TryGetValue(groupName, out group);
            return group;
        }
    }
}

namespace ParametersManager.Valorizations.Groups
{
    using System.Collections.Generic;
    using System.Linq;
    using ParametersManager.Valorizations.Parameters;

    public class ParameterGroup : IGroup
    {
        private readonly IDictionary<string, IParameter> parameters = new Dictionary<string, IParameter>();

        public IParameter GetParameter(string parameterId)
        {
            IParameter parameter;
            this.parameters.TryGetValue(parameterId, out parameter);
            return parameter;
        }

        public void AddParameter(IParameter parameter, string parameterId)
        {
            this.parameters[parameterId] = parameter;
        }

        public void RemoveParameter(string parameterId)
        {
            this.parameters.Remove(parameterId);
        }

        public IParameter[] GetParameters()
        {
            return this.parameters.Values.ToArray();
        }
    }
}

namespace ParametersManager.Valorizations.Parameters
{
    using System;

    public class Parameter : IParameter
    {
        private object value;

        public Parameter(string id, string pmId, string path)
        {
            this.Id = id;
            this.PMId = pmId;
            this.Path = path;
        }

        /// <summary>
        /// Raised with the attribute's name and its new value each time an attribute is written.
        /// </summary>
        public event Action<string, object> AttributeChanged;

        public string Id { get; private set; }

        public string PMId { get; private set; }

        public string Path { get; private set; }

        public object Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                this.AttributeChanged?.Invoke("Value", value);
            }
        }
    }
}
