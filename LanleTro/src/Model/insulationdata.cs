using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanleTro.Model {
    /// <summary>
    /// Root of the product catalogue, read through ModelManager.XMLDataStructureLoad.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class insulationdata {
        private List<Insulation> m_insulationItemsField = new List<Insulation>();

        /// <summary>
        /// The catalogue file's path, the key of its translations in LanguageUtils.Pool.
        /// </summary>
        public static string LanguageStructurePath = "";

        [System.Xml.Serialization.XmlElementAttribute("insulation", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<Insulation> InsulationItems {
            get {
                return this.m_insulationItemsField;
            }
            set {
                this.m_insulationItemsField = value;
            }
        }
    }
}
