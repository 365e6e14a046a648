using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

/// <remarks />
[GeneratedCode("xsd", "4.6.1590.0")]
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum ProfileHeaderTProfileRevision
{
	/// <remarks />
	[XmlEnum("1.1")]
	Item11
}
