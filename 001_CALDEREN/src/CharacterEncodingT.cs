using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

/// <remarks />
[GeneratedCode("xsd", "4.6.1590.0")]
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum CharacterEncodingT
{
	/// <remarks />
	[XmlEnum("UTF-8")]
	UTF8,
	/// <remarks />
	[XmlEnum("US-ASCII")]
	USASCII
}
