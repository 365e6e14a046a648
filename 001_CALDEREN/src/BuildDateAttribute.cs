/*
 * Assembly-level attribute, allowed once per assembly, that holds a single string passed to its
 * constructor.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
[ComVisible(false)]
public class BuildDateAttribute : Attribute
{
    public string Value { get; }
    public BuildDateAttribute(string value) => this.Value = value;
}
