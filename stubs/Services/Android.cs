// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no Java
// here: each call is recorded in AndroidJavaObject.Calls. java.io.File's exists answers whether
// that file is on this machine; other calls return a bridge object where one is asked for, the
// name of a static string field, else nothing.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static readonly List<string> Calls = new List<string>();
		public readonly string className;
		private readonly object[] args;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			this.args = args;
			Record("new", args);
		}

		public T GetStatic<T>(string fieldName)
		{
			Record(fieldName);
			return Answer<T>(fieldName);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			return Answer<T>(methodName);
		}

		public void CallStatic(string methodName, params object[] args) => Record(methodName, args);

		public T Call<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			if (className == "java.io.File" && methodName == "exists")
				return (T)(object)File.Exists((string)this.args[0]);
			return methodName == "setAction" || methodName == "setType" || methodName == "putExtra" ? (T)(object)this : Answer<T>(methodName);
		}

		public void Call(string methodName, params object[] args) => Record(methodName, args);

		private void Record(string member, params object[] values) => Calls.Add($"{className}.{member}({string.Join(", ", values)})");

		private static T Answer<T>(string member) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(member)
			: typeof(T) == typeof(string) ? (T)(object)member : default;

		public override string ToString() => className;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
