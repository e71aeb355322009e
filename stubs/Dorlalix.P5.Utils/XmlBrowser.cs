// A stand-in for XmlBrowser of the maker's XML helper library, which cannot be had: it reads an
// element with System.Xml, with only the members that this project calls.
namespace Dorlalix.P5.Utils.Xml {
  using System;
  using System.Xml;
  
  /// <summary>
  /// Reads the name and the attributes of an element.
  /// </summary>
  public class XmlBrowser {
    
    private XmlElement current;
    
    public XmlBrowser(XmlElement xml) {
      this.current = xml;
    }
    
    public string GetCurrentElementName() {
      return this.current.Name;
    }
    
    public bool IsAttrExists(string name) {
      return this.current.HasAttribute(name);
    }
    
    /// <summary>
    /// Throws XmlException naming the attribute and the element when the attribute is absent.
    /// </summary>
    public string GetAttrValue(string name) {
      if (!this.current.HasAttribute(name)) {
        throw new XmlException("Attribute '" + name + "' is missing on element '" + this.current.Name + "'.");
      }
      return this.current.GetAttribute(name);
    }
  }
}
