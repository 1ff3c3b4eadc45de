using LanleTro.Language;
using System.IO;
using System.Xml.Serialization;

namespace LanleTro.Model {
    /// <summary>
    /// Reads the catalogue and the minimum outer pipe diameter table from the XML files beside
    /// this assembly.
    /// </summary>
    internal static class ModelManager {
        private const string m_dataFile = "insulationdata.xml";

        private const string m_minOuterDiameterFile = "MinOuterPipeDiameter.xml";

        /// <summary>
        /// Also loads the catalogue's language pack (insulationdata.lang) into the pool.
        /// </summary>
        internal static insulationdata XMLDataStructureLoad() {
            string path = GetDataPath(m_dataFile);
            insulationdata data = Load<insulationdata>(path);
            insulationdata.LanguageStructurePath = path;
            LanguageUtils.LanguagePackLoadToPool(path);
            return data;
        }

        internal static MinOuterPipeDiameter LoadXMLMinOuterPipeDiameter() {
            return Load<MinOuterPipeDiameter>(GetDataPath(m_minOuterDiameterFile));
        }

        private static string GetDataPath(string filename) {
            return Path.Combine(Path.GetDirectoryName(typeof(ModelManager).Assembly.Location), filename);
        }

        private static T Load<T>(string path) {
            using (FileStream stream = File.OpenRead(path)) {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
