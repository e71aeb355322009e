// A stand-in for XmlBuilder of the maker's XML helper library, which cannot be had: it builds
// elements with System.Xml, with only the members that this project calls.
namespace Dorlalix.P5.Utils.Xml {
  using System;
  using System.Xml;
  
  /// <summary>
  /// Writes into an element: attributes go on the current element, and a new child becomes the
  /// current element.
  /// </summary>
  public class XmlBuilder {
    
    private XmlElement current;
    
    public XmlBuilder(XmlElement xml) {
      this.current = xml;
    }
    
    public XmlElement GetCurrentElement() {
      return this.current;
    }
    
    public void CreateChild(string name) {
      this.current = (XmlElement)this.current.AppendChild(this.current.OwnerDocument.CreateElement(name));
    }
    
    public void CreateAttr(string name, string value) {
      this.current.SetAttribute(name, value);
    }
  }
}
