using UnityEngine;
using System;

/// <summary>
/// Names the child object whose TextMesh IxdaLixView fills from this field.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple=false, Inherited=false)]
public class AttributeChildName : Attribute{

	private string childname;
	public AttributeChildName(string childname) { this.childname = childname; }
	public string GetChildName(){
		return childname;
	}
}
