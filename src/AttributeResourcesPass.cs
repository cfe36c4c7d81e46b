/*
 * Attaches a resource path string to enum members and reads it back by reflection.
 * GetResourcesPass finds the field of the enum value by name and returns the path stored on its
 * attribute.
 */
using UnityEngine;
using System;

// テキスト表示用のenum属性クラス
[AttributeUsage(AttributeTargets.Field, AllowMultiple=false, Inherited=false)]
public class AttributeResourcesPass : Attribute{
	
	private string resourcesPass;
	
	//  constructor  
	// paramで受け取る.  
	public AttributeResourcesPass(string resourcesPass) { this.resourcesPass = resourcesPass; }  
	
	// 見た目用
	public static string GetResourcesPass(Enum value) {
		Type type = value.GetType();
		string name = Enum.GetName(type, value);
		// Every member passed in must carry this attribute, or attribs[0] throws.
		AttributeResourcesPass[] attribs = (AttributeResourcesPass[])type.GetField(name).GetCustomAttributes(typeof(AttributeResourcesPass), false);
		return attribs[0].resourcesPass;				
	}	
}
