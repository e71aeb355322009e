/*
 * Round-trips the part that every data source shares. The serializer writes the Id and Name
 * attributes and one prefixed Param child per parameter, and the deserializer reads those same
 * names back into a data source. Both sides must be built with the same xmlPrefix, or the
 * parameters written by one are skipped by the other.
 */
namespace Dorlalix.P5.Adhoc.Kernel.Impl {
  using System;
  using System.Collections.Generic;
  using System.Xml;
  using Dorlalix.P5.Utils.Xml;
  using Dorlalix.P5.Adhoc.Kernel.Intf;
  
  /// <summary>
  /// Writes what every data source shares: the Id and Name attributes, and one child element
  /// named xmlPrefix + "Param" per parameter.
  /// </summary>
  public sealed class AdhocDataSourceSerializer {
    
    /// <summary>
    /// Prepended to Param, so with the prefix Sql each parameter is written as an SqlParam element.
    /// </summary>
    private string xmlPrefix;
    
    private P5AdhocDataSource dataSource;
    
    public AdhocDataSourceSerializer(string xmlPrefix, P5AdhocDataSource dataSource) {
      this.xmlPrefix = xmlPrefix;
      this.dataSource = dataSource;
    }
    
    public void Serialize(XmlElement xml) {
      XmlBuilder xmlb = new XmlBuilder(xml);
      xmlb.CreateAttr("Id", this.dataSource.GetId());
      xmlb.CreateAttr("Name", this.dataSource.GetName());
    }
    
    /// <summary>
    /// Parameters come out in the dictionary's enumeration order; an empty dictionary writes no
    /// children.
    /// </summary>
    public void SerializeParams(XmlElement xml) {
      foreach (KeyValuePair<string, string> param in this.dataSource.GetParams()) {
        XmlBuilder xmlb = new XmlBuilder(xml);
        xmlb.CreateChild(this.xmlPrefix + "Param");
        xmlb.CreateAttr("Name", param.Key);
        xmlb.CreateAttr("Value", param.Value);
      }
    }
  }
  
  /// <summary>
  /// Reads back what AdhocDataSourceSerializer writes.
  /// </summary>
  public sealed class AdhocDataSourceDeSerializer {
    
    private string xmlPrefix;
    
    public AdhocDataSourceDeSerializer(string xmlPrefix) {
      this.xmlPrefix = xmlPrefix;
    }
    
    public void DeSerialize(P5AdhocDataSource dataSource, XmlElement xml) {
      XmlBrowser xb = new XmlBrowser(xml);
      dataSource.SetId(xb.GetAttrValue("Id"));
      dataSource.SetName(xb.GetAttrValue("Name"));
      foreach (XmlNode node in xml.ChildNodes) {
        XmlElement param = node as XmlElement;
        // Children with any other name, and non-element nodes, are skipped. A repeated Name keeps
        // the last Value, because SetParam overwrites.
        if (((param != null) && (param.Name == (this.xmlPrefix + "Param")))) {
          XmlBrowser pb = new XmlBrowser(param);
          dataSource.SetParam(pb.GetAttrValue("Name"), pb.GetAttrValue("Value"));
        }
      }
    }
  }
}
