using UnityEngine;
using System.Reflection;
using System.Collections.Generic;
using System;

/// <summary>
/// Classes_名前空間でやろうとしたけど、うまく動かない。
/// </summary>
public class IxdaLixView : MonoBehaviour 
{
	//
	// 内部変数
	//

	// 各子オブジェクトのキャッシュ
	private Dictionary<string,GameObject> cache = new Dictionary<string,GameObject>();

	//
	// メソッド群
	//

	/// <summary>
	/// モデルをView に表現する。
	/// モデルにConponentクラスと同じ文字列を含んだ属性がクラスにあれば、反映する関数
	/// </summary>
	/// <param name="model">Model.</param>
	public virtual void ShowModel(IxdaLixModel model)
	{
		// 全フィールドを走査
		// フィールド == メンバ変数。
		foreach( FieldInfo field in model.GetType().GetFields(BindingFlags.Instance| BindingFlags.NonPublic |BindingFlags.Public))
		{		
			// 型に付随した属性(		[AttributeChildName("LabelTotal")])を走査
			foreach(Attribute attr in field.GetCustomAttributes(false))
			{
				// 属性を獲得
				AttributeChildName childName = attr as AttributeChildName;
								
				// あれば、メンバ変数を更新する
				if( childName != null )
				{
					// AttributeChildNameはGameObjectからランダムアクセスするキーだった。
					string childStr = childName.GetChildName();

					
					// Public and private fields are both scanned. Each child is found once by name
					// and then served from the cache.
					if( cache.ContainsKey(childStr) )
					{
						SetText(childStr, field, model);
					}
					else
					{
						// 子オブジェクトに StepPointLabelがあるか？
						//
						// そもそもTransform から明示的に子オブジェクトを取得する型じゃダメなんじゃね？
						// - > 多分、そんなことはない。
						//
						// Transform.Find はルートからの絶対パスになる。
						// 関数の最大の欠陥はGetComponetの直下のゲームオブジェクトからしか探せない点。

						Transform child = transform.FindChild(childStr); 
						
						if( child != null)
						{
							GameObject go = child.gameObject;
							
							cache.Add(childStr, go);
							SetText(childStr, field, model);
						}
						else
						{
							// A missing child is only logged and not cached, so the search runs
							// again on every call.
							Debug.Log("ther is no child :" + childStr);
						}
					}


				}
			}
		}
	}
	
	/// <summary>
	/// Sets the text.
	/// </summary>
	/// <param name="childName">Child name.</param>
	/// <param name="field">Field.</param>
	/// <param name="model">Model.</param>
	private void SetText(string childName, FieldInfo field, IxdaLixModel model)
	{
				
		TextMesh tex = cache[childName].GetComponent<TextMesh>();

		if( tex != null)
		{
			// The field must hold a string; any other type throws on this cast.
			tex.text = (string)field.GetValue(model);
		}
		else
		{
			Debug.Log("TextMesh is null. childName" + childName);
		}		
	}
}
