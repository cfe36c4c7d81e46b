// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): there is no Java
// here, so each call is logged with its arguments; results are default values, and an
// AndroidJavaObject result is a new bridge object.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly string javaName;

		public AndroidJavaObject(string javaName)
		{
			this.javaName = javaName;
		}

		T Answer<T>(string call, string member, object[] args)
		{
			Debug.Log("Android " + javaName + "." + call + " " + member + "(" + string.Join(", ", args) + ")");
			if (typeof(T) == typeof(AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject(javaName + "." + member);
			}
			return default(T);
		}

		public T Call<T>(string method, params object[] args) { return Answer<T>("Call", method, args); }

		public void CallStatic(string method, params object[] args) { Answer<object>("CallStatic", method, args); }

		public T Get<T>(string field) { return Answer<T>("Get", field, new object[0]); }

		public T GetStatic<T>(string field) { return Answer<T>("GetStatic", field, new object[0]); }

		public override string ToString() { return javaName; }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
