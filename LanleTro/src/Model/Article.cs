namespace LanleTro.Model {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Article {
        
        private string m_insulationThicknessField = "";
        
        private string m_idField = "";
        
        private string m_lengthPackField = "";
        
        private string m_outerDiameterField = "";
        
        private string m_orderNumberField = "";

        public Article()
        {
            this.InnerdiameterRange = null;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("dsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Newtonsoft.Json.JsonPropertyAttribute("dsd")]
        public string InsulationThickness {
            get {
                return this.m_insulationThicknessField;
            }
            set {
                this.m_insulationThicknessField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public string InnerdiameterRange {
            get {
                return this.m_idField;
            }
            set {
                this.m_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Newtonsoft.Json.JsonPropertyAttribute("lp")]
        public string LengthPackage {
            get {
                return this.m_lengthPackField;
            }
            set {
                this.m_lengthPackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("od", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Newtonsoft.Json.JsonPropertyAttribute("od")]
        public string Outerdiameter {
            get {
                return this.m_outerDiameterField;
            }
            set {
                this.m_outerDiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("on", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Newtonsoft.Json.JsonPropertyAttribute("on")]
        public string Ordernumber {
            get {
                return this.m_orderNumberField;
            }
            set {
                this.m_orderNumberField = value;
            }
        }
    }
}
