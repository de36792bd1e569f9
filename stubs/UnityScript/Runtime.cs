// Stand-in for the UnityScript runtime that the decompiled scripts call: the dynamic operators of
// RuntimeServices, the script Array, and the enumeration helpers. Written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool Numeric(object o) { return o is IConvertible && !(o is string) && !(o is bool) && !(o is char); }

		static string Text(object o) { return o == null ? "" : Convert.ToString(o, CultureInfo.InvariantCulture); }

		/// <summary>Converts a dynamic value to the type the caller names.</summary>
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return Text(value);
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType)) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			throw new InvalidCastException("Cannot cast from " + value.GetType() + " to " + toType);
		}

		public static float UnboxSingle(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

		/// <summary>Equality as the script language has it: numbers by value, the rest by Equals.</summary>
		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null) return a == null && b == null;
			if (Numeric(a) && Numeric(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
			return a.Equals(b);
		}
	}
}

namespace UnityScript.Lang
{
	/// <summary>The script language's growable array of any values.</summary>
	public class Array : IEnumerable
	{
		internal readonly List<object> items;
		public Array() { items = new List<object>(); }
		public Array(params object[] items) { this.items = new List<object>(items); }
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
		public void Add(object value) { items.Add(value); }
		public int Push(object value) { items.Add(value); return items.Count; }
		public IEnumerator GetEnumerator() { return new Enumerator(this); }

		internal class Enumerator : IEnumerator
		{
			internal readonly Array array;
			internal int index = -1;
			public Enumerator(Array array) { this.array = array; }
			public object Current { get { return array.items[index]; } }
			public bool MoveNext() { return ++index < array.items.Count; }
			public void Reset() { index = -1; }
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array a) { return a.Length; }
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			IEnumerable e = obj as IEnumerable;
			return e != null ? e.GetEnumerator() : new[] { obj }.GetEnumerator();
		}

		/// <summary>Writes a loop variable back into the script Array being walked; other collections
		/// hold references and need nothing.</summary>
		public static void Update(IEnumerator e, object newValue)
		{
			Array.Enumerator a = e as Array.Enumerator;
			if (a != null) a.array.items[a.index] = newValue;
		}
	}
}
