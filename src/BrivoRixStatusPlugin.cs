using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Npgsql;
using Tekla.Structures.Model;

namespace BIMReviewExport
{
    /// <summary>
    /// Imports the current model's statuses from its PostgreSQL database (BrivoRixStatus.sql) into
    /// its objects' user attributes.
    /// </summary>
    public class BrivoRixStatusPlugin
    {
        /// <summary>
        /// Ships next to the program: one Model element a model name, with its connection string.
        /// </summary>
        public const string SETTINGS_FILE_NAME = "BrivoRixStatusSettings.xml";

        /// <summary>
        /// The model's connection string, or null when the settings have no entry for it.
        /// </summary>
        public static string GetConnectionStringFromSettingsXml(string modelName)
        {
            XElement settings = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SETTINGS_FILE_NAME));
            return settings.Elements("Model")
                .Where(model => (string) model.Attribute("Name") == modelName)
                .Select(model => (string) model.Attribute("ConnectionString"))
                .FirstOrDefault();
        }

        /// <summary>
        /// Writes every status row whose GUID is in the model, then commits the model. Nothing
        /// hosts this as a plug-in, so the input is not read.
        /// </summary>
        public bool Run(object input)
        {
            Model model = new Model();
            string connectionString = GetConnectionStringFromSettingsXml(model.GetInfo().ModelName);
            if (connectionString == null)
            {
                return false;
            }

            Dictionary<Guid, ModelObject> modelObjects = new Dictionary<Guid, ModelObject>();
            ModelObjectEnumerator enumerator = model.GetModelObjectSelector().GetAllObjectsWithType(new[] {typeof(Part), typeof(Assembly)});
            while (enumerator.MoveNext())
            {
                modelObjects[enumerator.Current.Identifier.GUID] = enumerator.Current;
            }

            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand("SELECT object_guid, attribute_key, value FROM object_status", connection))
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (modelObjects.TryGetValue(reader.GetGuid(0), out ModelObject modelObject))
                        {
                            SetStatus(modelObject, reader.GetString(1), reader.GetString(2));
                        }
                    }
                }
            }
            return model.CommitChanges();
        }

        /// <summary>
        /// Writes the value in the type that the colour form reads: dates as whole seconds after
        /// UnixEpochTime, yes/no as 0 for Yes and 1 for No, the rest as strings.
        /// </summary>
        private static void SetStatus(ModelObject modelObject, string key, string value)
        {
            if (UserAttributeLogic.DateUserAttributeKeys.Contains(key))
            {
                DateTime date = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                modelObject.SetUserProperty(key, (int) (date - UserAttributeLogic.UnixEpochTime).TotalSeconds);
            }
            else if (UserAttributeLogic.BooleanUserAttributeKeys.Contains(key))
            {
                modelObject.SetUserProperty(key, string.Equals(value, "Yes", StringComparison.OrdinalIgnoreCase) ? 0 : 1);
            }
            else
            {
                modelObject.SetUserProperty(key, value);
            }
        }
    }
}
