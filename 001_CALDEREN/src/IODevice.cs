/*
 * Classes shaped for XmlSerializer that map an IODD device description onto objects, together with
 * the standard definitions, unit and external text files. IODevice is the root: its ProfileBody
 * holds the identity and the function part with datatypes, variables and process data, and its
 * ExternalTextCollection holds the texts. Every Name and Description here is a TextRefT carrying
 * only a textId, which a reader looks up as a TextDefinitionT id in a text collection. The schema
 * namespace comes from XmlType on every class, and XML content without a matching field is skipped
 * by the serializer.
 */
using System;
using System.Xml.Serialization;

// IODD 1.1 schema classes in the style of the xsd.exe set beside them (the enums in the files
// AccessRightsT.cs, CharacterEncodingT.cs, ItemsChoiceType.cs, ...): only the part _IODD and the
// device interfaces read. Derived datatypes, values and variables are told apart by xsi:type, so
// their bases carry XmlInclude for the XmlSerializer.

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IODevice
{
	/// <summary>
	/// Holds the device identity and function. Like every element field here, it is null when the
	/// element is absent.
	/// </summary>
	public ProfileBodyT ProfileBody;
	/// <summary>
	/// Texts for the textIds used in the profile body.
	/// </summary>
	public ExternalTextCollectionT ExternalTextCollection;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ProfileBodyT
{
	/// <summary>
	/// Vendor and device ids and the list of product variants.
	/// </summary>
	public DeviceIdentityT DeviceIdentity;
	public DeviceFunctionT DeviceFunction;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class DeviceIdentityT
{
	/// <summary>
	/// Parsed as ushort, so a vendorId outside 0..65535 makes deserialization fail rather than
	/// wrap.
	/// </summary>
	[XmlAttribute] public ushort vendorId;
	/// <summary>
	/// Kept as uint. IO-Link device ids are 24 bits wide, so any valid id fits.
	/// </summary>
	[XmlAttribute] public uint deviceId;
	public DeviceIdentityTDeviceVariantCollection DeviceVariantCollection;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class DeviceIdentityTDeviceVariantCollection
{
	/// <summary>
	/// Each DeviceVariant child lands here in document order. The field is null when there is none.
	/// </summary>
	[XmlElement("DeviceVariant")] public DeviceVariantT[] DeviceVariant;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class DeviceVariantT
{
	[XmlAttribute] public string productId;
	[XmlAttribute] public string deviceSymbol;
	/// <summary>
	/// Display name of the variant, given as a text reference.
	/// </summary>
	public TextRefT Name;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class DeviceFunctionT
{
	/// <summary>
	/// Named datatypes that DatatypeRef elements elsewhere point at by id.
	/// </summary>
	public DatatypeCollectionT DatatypeCollection;
	public VariableCollectionT VariableCollection;
	/// <summary>
	/// Process data layouts, each with its own in and out part.
	/// </summary>
	public ProcessDataCollectionT ProcessDataCollection;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class DatatypeCollectionT
{
	/// <summary>
	/// DatatypeT is abstract, so each Datatype element must carry an xsi:type naming a class
	/// reachable through XmlInclude, and the serializer builds that subclass.
	/// </summary>
	[XmlElement("Datatype")] public DatatypeT[] Datatype;
}

/// <summary>
/// Root of all datatypes. XmlInclude lists the direct subclasses and each of them lists its own, so
/// every concrete type below can appear in an xsi:type.
/// </summary>
[Serializable]
[XmlInclude(typeof(SimpleDatatypeT)), XmlInclude(typeof(ComplexDatatypeT)), XmlInclude(typeof(ProcessDataInUnionT))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class DatatypeT
{
	/// <summary>
	/// Target of DatatypeRefT.datatypeId.
	/// </summary>
	[XmlAttribute] public string id;
}

[Serializable]
[XmlInclude(typeof(BooleanT)), XmlInclude(typeof(NumberT)), XmlInclude(typeof(StringT)), XmlInclude(typeof(OctetStringT)), XmlInclude(typeof(TimeT)), XmlInclude(typeof(TimeSpanT))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class SimpleDatatypeT : DatatypeT
{
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class BooleanT : SimpleDatatypeT
{
	/// <summary>
	/// Named values for true and false, where the IODD gives them.
	/// </summary>
	[XmlElement("SingleValue")] public BooleanValueT[] SingleValue;
}

[Serializable]
[XmlInclude(typeof(UIntegerT)), XmlInclude(typeof(IntegerT)), XmlInclude(typeof(Float32T))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class NumberT : SimpleDatatypeT
{
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class UIntegerT : NumberT
{
	/// <summary>
	/// Width of the value in bits, for example 8 for a byte-sized number. The value fields are
	/// ulong, so any width up to 64 fits.
	/// </summary>
	[XmlAttribute] public ushort bitLength;
	/// <summary>
	/// One array holds both kinds in document order, and the element name decides the class. For
	/// example, &lt;SingleValue value="3"&gt; gives a UIntegerValueT and &lt;ValueRange
	/// lowerValue="0" upperValue="100"&gt; gives a UIntegerValueRangeT, so readers must test each
	/// item's type.
	/// </summary>
	[XmlElement("SingleValue", typeof(UIntegerValueT)), XmlElement("ValueRange", typeof(UIntegerValueRangeT))]
	public AbstractValueT[] Items;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IntegerT : NumberT
{
	[XmlAttribute] public ushort bitLength;
	/// <summary>
	/// Same scheme as UIntegerT, with signed values.
	/// </summary>
	[XmlElement("SingleValue", typeof(IntegerValueT)), XmlElement("ValueRange", typeof(IntegerValueRangeT))]
	public AbstractValueT[] Items;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class Float32T : NumberT
{
	/// <summary>
	/// No bitLength attribute, since a Float32 is 32 bits wide by definition.
	/// </summary>
	[XmlElement("SingleValue", typeof(Float32ValueT)), XmlElement("ValueRange", typeof(Float32ValueRangeT))]
	public AbstractValueT[] Items;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class StringT : SimpleDatatypeT
{
	/// <summary>
	/// Fixed length of the string. As a byte it holds only 0..255.
	/// </summary>
	[XmlAttribute] public byte fixedLength;
	/// <summary>
	/// Parsed by the name of a CharacterEncodingT member. A value outside that enum makes
	/// deserialization fail.
	/// </summary>
	[XmlAttribute] public CharacterEncodingT encoding;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class OctetStringT : SimpleDatatypeT
{
	[XmlAttribute] public byte fixedLength;
}

/// <summary>
/// Carries no fields. It exists so that xsi:type="TimeT" resolves, while the element's content is
/// skipped.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class TimeT : SimpleDatatypeT
{
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class TimeSpanT : SimpleDatatypeT
{
}

/// <summary>
/// Complex types are told apart from simple ones only by their subclass.
/// </summary>
[Serializable]
[XmlInclude(typeof(RecordT)), XmlInclude(typeof(ArrayT))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class ComplexDatatypeT : DatatypeT
{
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class RecordT : ComplexDatatypeT
{
	/// <summary>
	/// Total width of the record in bits. Each item's bitOffset counts within this width.
	/// </summary>
	[XmlAttribute] public ushort bitLength;
	/// <remarks>Defaults to true as in the schema.</remarks>
	[XmlAttribute] public bool subindexAccessSupported = true;
	/// <summary>
	/// Items stay in document order and are not sorted by subindex or offset.
	/// </summary>
	[XmlElement("RecordItem")] public RecordItemT[] RecordItem;
}

/// <summary>
/// Carries no fields, so array definitions deserialize with their content skipped.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ArrayT : ComplexDatatypeT
{
}

/// <summary>
/// Present only so this xsi:type value resolves.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ProcessDataInUnionT : DatatypeT
{
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class RecordItemT
{
	/// <summary>
	/// Subindex that addresses this item on its own in an ISDU access.
	/// </summary>
	[XmlAttribute] public byte subindex;
	/// <summary>
	/// Offset in bits, counted per IO-Link from the least significant bit of the whole record. In a
	/// 16-bit record, an 8-bit item at bitOffset 8 is the first octet sent.
	/// </summary>
	[XmlAttribute] public ushort bitOffset;
	/// <remarks>Reads as ro when the attribute is missing.</remarks>
	[XmlAttribute] public AccessRightsT accessRightRestriction;
	/// <summary>
	/// Either an inline SimpleDatatype, whose subclass xsi:type chooses, or a DatatypeRefT. It is
	/// stored as object, so callers must check which one they have.
	/// </summary>
	[XmlElement("SimpleDatatype", typeof(SimpleDatatypeT)), XmlElement("DatatypeRef", typeof(DatatypeRefT))]
	public object Item;
	public TextRefT Name;
	public TextRefT Description;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class DatatypeRefT
{
	/// <summary>
	/// Matches a DatatypeT.id in a DatatypeCollection. The reference is not resolved by these
	/// classes.
	/// </summary>
	[XmlAttribute] public string datatypeId;
}

/// <summary>
/// Base of every single-value and range class. Name gives a display text for the value or range.
/// </summary>
[Serializable]
[XmlInclude(typeof(BooleanValueT)), XmlInclude(typeof(UIntegerValueT)), XmlInclude(typeof(IntegerValueT)), XmlInclude(typeof(Float32ValueT))]
[XmlInclude(typeof(UIntegerValueRangeT)), XmlInclude(typeof(IntegerValueRangeT)), XmlInclude(typeof(Float32ValueRangeT))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class AbstractValueT
{
	public TextRefT Name;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class BooleanValueT : AbstractValueT
{
	/// <summary>
	/// Read with XML boolean rules, so true, false, 1 and 0 are all accepted.
	/// </summary>
	[XmlAttribute] public bool value;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class UIntegerValueT : AbstractValueT
{
	/// <summary>
	/// ulong covers unsigned values of any bitLength up to 64.
	/// </summary>
	[XmlAttribute] public ulong value;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IntegerValueT : AbstractValueT
{
	/// <summary>
	/// long covers signed widths up to 64 bits.
	/// </summary>
	[XmlAttribute] public long value;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class Float32ValueT : AbstractValueT
{
	[XmlAttribute] public float value;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class UIntegerValueRangeT : AbstractValueT
{
	/// <summary>
	/// Range bounds as the IODD states them. lowerValue 0 and upperValue 100 span 0 through 100.
	/// </summary>
	[XmlAttribute] public ulong lowerValue;
	[XmlAttribute] public ulong upperValue;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IntegerValueRangeT : AbstractValueT
{
	[XmlAttribute] public long lowerValue;
	[XmlAttribute] public long upperValue;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class Float32ValueRangeT : AbstractValueT
{
	/// <summary>
	/// Bounds parsed as float, matching Float32T.
	/// </summary>
	[XmlAttribute] public float lowerValue;
	[XmlAttribute] public float upperValue;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class TextRefT
{
	/// <summary>
	/// Key into a TextCollectionT. A missing attribute leaves it null.
	/// </summary>
	[XmlAttribute] public string textId;
}

/// <summary>
/// Common part of device variables and standard variables.
/// </summary>
[Serializable]
[XmlInclude(typeof(VariableT))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class AbstractVariableT
{
	[XmlAttribute] public string id;
	/// <summary>
	/// Parsed from the attribute text into the AccessRightsT member of that name. A missing
	/// attribute leaves the enum's default member.
	/// </summary>
	[XmlAttribute] public AccessRightsT accessRights;
	/// <summary>
	/// Like RecordItemT.Item, but an inline Datatype may be any DatatypeT, simple or complex. For
	/// example, &lt;Datatype xsi:type="RecordT" bitLength="16"&gt; gives a RecordT holding its
	/// RecordItem array.
	/// </summary>
	[XmlElement("Datatype", typeof(DatatypeT)), XmlElement("DatatypeRef", typeof(DatatypeRefT))]
	public object Item;
	/// <summary>
	/// Per-subindex defaults for a record variable, matched by subindex to its record items.
	/// </summary>
	[XmlElement("RecordItemInfo")] public RecordItemInfoT[] RecordItemInfo;
	public TextRefT Name;
	public TextRefT Description;
}

[Serializable]
[XmlInclude(typeof(VariableCollectionTVariable)), XmlInclude(typeof(IODDStandardVariableT))]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public abstract class VariableT : AbstractVariableT
{
	/// <summary>
	/// ISDU index of the variable. As a ushort it spans 0..65535.
	/// </summary>
	[XmlAttribute] public ushort index;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class VariableCollectionTVariable : VariableT
{
	/// <summary>
	/// Default kept as text, since its format depends on the datatype.
	/// </summary>
	[XmlAttribute] public string defaultValue;
}

/// <summary>
/// Variable of the standard definitions file. It adds nothing to VariableT.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IODDStandardVariableT : VariableT
{
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class RecordItemInfoT
{
	[XmlAttribute] public byte subindex;
	/// <summary>
	/// Kept as text, like every defaultValue here.
	/// </summary>
	[XmlAttribute] public string defaultValue;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class VariableCollectionT
{
	/// <summary>
	/// References to standard variables by id. Their full definition lives in
	/// IODDStandardDefinitionsT, and these entries only add a default and value lists.
	/// </summary>
	[XmlElement("StdVariableRef")] public StdVariableRefT[] StdVariableRef;
	/// <summary>
	/// Device-specific variables, fully defined in place.
	/// </summary>
	[XmlElement("Variable")] public VariableCollectionTVariable[] Variable;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class StdVariableRefT
{
	[XmlAttribute] public string id;
	[XmlAttribute] public string defaultValue;
	/// <summary>
	/// Mixed list in document order. StdSingleValueRefT picks a value the standard already names,
	/// while StdDataItemRefTSingleValue adds a value with its own name.
	/// </summary>
	[XmlElement("StdSingleValueRef", typeof(StdSingleValueRefT)), XmlElement("SingleValue", typeof(StdDataItemRefTSingleValue))]
	public object[] Items;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class StdSingleValueRefT
{
	/// <summary>
	/// Text to be compared with, or parsed against, the variable's datatype.
	/// </summary>
	[XmlAttribute] public string value;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class StdDataItemRefTSingleValue
{
	[XmlAttribute] public string value;
	public TextRefT Name;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ProcessDataCollectionT
{
	/// <summary>
	/// One entry per ProcessData element.
	/// </summary>
	[XmlElement("ProcessData")] public ProcessDataCollectionTProcessData[] ProcessData;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ProcessDataCollectionTProcessData
{
	[XmlAttribute] public string id;
	/// <summary>
	/// Null when there is no input process data.
	/// </summary>
	public ProcessDataItemT ProcessDataIn;
	/// <summary>
	/// Null when there is no output process data.
	/// </summary>
	public ProcessDataItemT ProcessDataOut;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ProcessDataItemT
{
	[XmlAttribute] public string id;
	/// <summary>
	/// Total process data width in bits, for example 128 for 16 bytes.
	/// </summary>
	[XmlAttribute] public ushort bitLength;
	/// <summary>
	/// Either an inline DatatypeT chosen by xsi:type, or a DatatypeRefT.
	/// </summary>
	[XmlElement("Datatype", typeof(DatatypeT)), XmlElement("DatatypeRef", typeof(DatatypeRefT))]
	public object Item;
	public TextRefT Name;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ExternalTextCollectionT
{
	/// <summary>
	/// Texts of the primary language. Language holds any further languages.
	/// </summary>
	public TextCollectionT PrimaryLanguage;
	[XmlElement("Language")] public TextCollectionT[] Language;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class TextCollectionT
{
	/// <summary>
	/// Text and TextRedefine both map to TextDefinitionT, so Items alone cannot tell them apart.
	/// The serializer records which element each entry came from in ItemsElementName.
	/// </summary>
	[XmlElement("Text", typeof(TextDefinitionT)), XmlElement("TextRedefine", typeof(TextDefinitionT))]
	[XmlChoiceIdentifier("ItemsElementName")]
	public TextDefinitionT[] Items;
	/// <summary>
	/// Parallel to Items: ItemsElementName[2] names the element behind Items[2]. XmlIgnore keeps it
	/// from being read as an element of its own.
	/// </summary>
	[XmlElement("ItemsElementName"), XmlIgnore]
	public ItemsChoiceType[] ItemsElementName;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class TextDefinitionT
{
	/// <summary>
	/// Referenced by TextRefT.textId.
	/// </summary>
	[XmlAttribute] public string id;
	/// <summary>
	/// The text itself, in the collection's language.
	/// </summary>
	[XmlAttribute] public string value;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class ExternalTextDocumentT
{
	/// <summary>
	/// Texts of one language on their own, outside a device description.
	/// </summary>
	public TextCollectionT Language;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IODDStandardDefinitionsT
{
	/// <summary>
	/// Standard datatypes that device descriptions may refer to by id.
	/// </summary>
	public DatatypeCollectionT DatatypeCollection;
	public IODDStandardDefinitionsTVariableCollection VariableCollection;
	public ExternalTextCollectionT ExternalTextCollection;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IODDStandardDefinitionsTVariableCollection
{
	/// <summary>
	/// Standard variables with index and datatype, the targets of StdVariableRefT.id.
	/// </summary>
	[XmlElement("Variable")] public IODDStandardVariableT[] Variable;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class IODDStandardUnitDefinitionsT
{
	/// <summary>
	/// Units, whose textIds point into the text collection beside them.
	/// </summary>
	public UnitCollectionT UnitCollection;
	public ExternalTextCollectionT ExternalTextCollection;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class UnitCollectionT
{
	[XmlElement("Unit")] public UnitCollectionTUnit[] Unit;
}

[Serializable]
[XmlType(Namespace = "http://www.io-link.com/IODD/2010/10")]
public class UnitCollectionTUnit
{
	[XmlAttribute] public string code;
	/// <summary>
	/// Short display symbol of the unit, kept as text.
	/// </summary>
	[XmlAttribute] public string abbr;
	[XmlAttribute] public string textId;
}
