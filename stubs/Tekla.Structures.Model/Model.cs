// Stand-in for Tekla Structures, the host CAD program, which is not rebuilt here. It holds only the
// members BIMReview calls. Its model is the folder named by the TEKLA_MODEL environment variable:
// the folder's name is the model name, attributes/ holds the model's attribute files, and model.xml
// lists the assemblies and parts with their GUIDs, typed user attributes and selection marks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Tekla.Structures
{
    public class Identifier
    {
        public Guid GUID;

        internal Identifier(Guid guid)
        {
            GUID = guid;
        }
    }
}

namespace Tekla.Structures.Model
{
    public class Model
    {
        /// <summary>
        /// Connects to the open model: a model.xml that cannot be read throws here.
        /// </summary>
        public Model()
        {
            _ = ModelData.Current;
        }

        public bool GetConnectionStatus()
        {
            return Directory.Exists(ModelData.Current.Folder);
        }

        public ModelInfo GetInfo()
        {
            return new ModelInfo(ModelData.Current.Folder);
        }

        public ModelObjectSelector GetModelObjectSelector()
        {
            return new ModelObjectSelector();
        }

        public bool CommitChanges()
        {
            ModelData.Current.Document.Save(ModelData.Current.FilePath);
            return true;
        }
    }

    public class ModelInfo
    {
        internal ModelInfo(string folder)
        {
            ModelPath = folder;
            ModelName = Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar));
        }

        public string ModelPath { get; }

        public string ModelName { get; }
    }

    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetAllObjectsWithType(Type[] types)
        {
            return new ModelObjectEnumerator(ModelData.Current.Objects.Where(o => types.Any(t => t.IsInstanceOfType(o))));
        }
    }

    public class ModelObjectEnumerator
    {
        private readonly IEnumerator<ModelObject> mObjects;

        internal ModelObjectEnumerator(IEnumerable<ModelObject> objects)
        {
            mObjects = objects.ToList().GetEnumerator();
        }

        public ModelObject Current => mObjects.Current;

        public bool MoveNext()
        {
            return mObjects.MoveNext();
        }
    }

    /// <summary>
    /// An object of model.xml: its user attributes are String, Integer and Double elements, each
    /// with a Name attribute.
    /// </summary>
    public abstract class ModelObject
    {
        internal readonly XElement Element;

        internal ModelObject(XElement element)
        {
            Element = element;
        }

        public Identifier Identifier => new Identifier(Guid.Parse((string) Element.Attribute("Guid")));

        public bool GetStringUserProperties(ref Hashtable values)
        {
            return GetUserProperties("String", value => value, values);
        }

        public bool GetDoubleUserProperties(ref Hashtable values)
        {
            return GetUserProperties("Double", value => double.Parse(value, CultureInfo.InvariantCulture), values);
        }

        public bool GetIntegerUserProperties(ref Hashtable values)
        {
            return GetUserProperties("Integer", value => int.Parse(value, CultureInfo.InvariantCulture), values);
        }

        public bool SetUserProperty(string name, string value)
        {
            return SetUserProperty("String", name, value);
        }

        public bool SetUserProperty(string name, int value)
        {
            return SetUserProperty("Integer", name, value.ToString(CultureInfo.InvariantCulture));
        }

        private bool GetUserProperties(string type, Func<string, object> parse, Hashtable values)
        {
            foreach (XElement property in Element.Elements(type))
            {
                values[(string) property.Attribute("Name")] = parse(property.Value);
            }
            return true;
        }

        private bool SetUserProperty(string type, string name, string value)
        {
            // A user attribute has one type, so a value of another type replaces it.
            Element.Elements().Where(e => (string) e.Attribute("Name") == name).Remove();
            Element.Add(new XElement(type, new XAttribute("Name", name), value));
            return true;
        }
    }

    public class Part : ModelObject
    {
        internal Part(XElement element) : base(element)
        {
        }
    }

    public class Assembly : ModelObject
    {
        internal Assembly(XElement element) : base(element)
        {
        }
    }

    /// <summary>
    /// The one model that every Model of the process shares, loaded again when TEKLA_MODEL names
    /// another folder.
    /// </summary>
    internal class ModelData
    {
        private static ModelData sCurrent;

        internal readonly string Folder;
        internal readonly XDocument Document;
        internal readonly List<ModelObject> Objects;
        internal List<ModelObject> Selection;

        private ModelData(string folder)
        {
            Folder = folder;
            Document = File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("Model"));
            Objects = Document.Root.Elements()
                .Select(e => e.Name == "Assembly" ? (ModelObject) new Assembly(e) : new Part(e))
                .ToList();
            Selection = Objects.Where(o => (bool?) o.Element.Attribute("Selected") == true).ToList();
        }

        internal string FilePath => Path.Combine(Folder, "model.xml");

        internal static ModelData Current
        {
            get
            {
                string folder = Path.GetFullPath(Environment.GetEnvironmentVariable("TEKLA_MODEL") ?? "model");
                if (sCurrent == null || sCurrent.Folder != folder)
                {
                    sCurrent = new ModelData(folder);
                }
                return sCurrent;
            }
        }
    }
}

namespace Tekla.Structures.Model.UI
{
    public class ModelObjectSelector
    {
        public bool Select(ArrayList objects)
        {
            ModelData.Current.Selection = objects.Cast<ModelObject>().ToList();
            return true;
        }

        public ModelObjectEnumerator GetSelectedObjects()
        {
            return new ModelObjectEnumerator(ModelData.Current.Selection);
        }
    }

    public static class ViewHandler
    {
        public static bool SetRepresentation(string name)
        {
            Console.WriteLine("SetRepresentation: " + name);
            return true;
        }
    }
}
