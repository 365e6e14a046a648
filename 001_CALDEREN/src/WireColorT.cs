using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

/// <remarks />
[GeneratedCode("xsd", "4.6.1590.0")]
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public enum WireColorT
{
	/// <remarks />
	BK,
	/// <remarks />
	BN,
	/// <remarks />
	RD,
	/// <remarks />
	OG,
	/// <remarks />
	YE,
	/// <remarks />
	GN,
	/// <remarks />
	BU,
	/// <remarks />
	VT,
	/// <remarks />
	GY,
	/// <remarks />
	WH,
	/// <remarks />
	PK,
	/// <remarks />
	GD,
	/// <remarks />
	TQ,
	/// <remarks />
	SR
}
