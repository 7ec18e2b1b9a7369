/*
 * An assembly-level attribute that carries a version string in a public field.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public class DORBEDEXVerionAttribute : Attribute
{
	public string version = string.Empty;
	public DORBEDEXVerionAttribute(string version)
	{
		this.version = version;
	}
}
