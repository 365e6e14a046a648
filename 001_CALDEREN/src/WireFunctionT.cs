using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

/// <remarks />
[GeneratedCode("xsd", "4.6.1590.0")]
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum WireFunctionT
{
	/// <remarks />
	NC,
	/// <remarks />
	[XmlEnum("L+")]
	L,
	/// <remarks />
	[XmlEnum("L-")]
	L1,
	/// <remarks />
	P24,
	/// <remarks />
	N24,
	/// <remarks />
	Other,
	/// <remarks />
	[XmlEnum("C/Q")]
	CQ
}
