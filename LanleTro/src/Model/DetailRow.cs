/*
 * Represents one row of a detail table for XmlSerializer: an items element holding item elements,
 * each read into a DetailRowItem. Detail.getDetailValues joins a row's items into one line of
 * text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanleTro.Model {
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DetailRow {
        private List<DetailRowItem> m_items = new List<DetailRowItem>();

        public DetailRow() {
        }

        [XmlArray(ElementName = "items", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", typeof(DetailRowItem), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<DetailRowItem> Items {
            get {
                return m_items;
            }

            set {
                m_items = value;
            }
        }
    }
}
