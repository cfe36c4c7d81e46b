/*
 * Attaches display text to enum members; Get resolves the value's field name by reflection and
 * returns that text.
 */
using UnityEngine;
using System;

// テキスト表示用のenum属性クラス
[AttributeUsage(AttributeTargets.Field, AllowMultiple=false, Inherited=false)]
public class AttributeShowView : Attribute{
	
	// テキスト
	private string text;

	//  constructor  
	// enumの順序と、paramで受け取る文字の順番に注意してください。  
	public AttributeShowView(string text) { this.text = text; }  

	// 見た目用
	public static string Get(Enum value) {
		Type type = value.GetType();
		// A value with no defined member name gives null here, and GetField(null) throws.
		string name = Enum.GetName(type, value);
		AttributeShowView[] attribs = (AttributeShowView[])type.GetField(name).GetCustomAttributes(typeof(AttributeShowView), false);
		return attribs[0].text;				
	}
}
