// Stand-in for the SimpleJSON library: JSON.Parse and JSONNode with the game's GetKeys() (object keys in file order).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
	public class JSONNode
	{
		enum Kind { Missing, Value, Text, Array, Object }
		readonly Kind kind;
		readonly string value;
		// Children in file order; keys are null in an array.
		readonly List<KeyValuePair<string, JSONNode>> items = new List<KeyValuePair<string, JSONNode>>();

		JSONNode(Kind kind, string value = null) { this.kind = kind; this.value = value; }

		// A missing child compares equal to null, as SimpleJSON's lazy nodes do.
		static readonly JSONNode Missing = new JSONNode(Kind.Missing);

		public virtual JSONNode this[int i] => i >= 0 && i < items.Count ? items[i].Value : Missing;
		public virtual JSONNode this[string key]
		{
			get
			{
				if (kind == Kind.Object)
					foreach (KeyValuePair<string, JSONNode> e in items)
						if (e.Key == key) return e.Value;
				return Missing;
			}
		}
		public virtual int Count => items.Count;
		public virtual string Value => value ?? "";

		public virtual ArrayList GetKeys()
		{
			ArrayList keys = new ArrayList();
			if (kind == Kind.Object) foreach (KeyValuePair<string, JSONNode> e in items) keys.Add(e.Key);
			return keys;
		}

		public static implicit operator string(JSONNode d) => d == null ? null : d.Value;
		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null) return a is null || a.kind == Kind.Missing;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(JSONNode a, object b) => !(a == b);
		public override bool Equals(object o) => this == o;
		public override int GetHashCode() => base.GetHashCode();

		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			Write(b);
			return b.ToString();
		}

		void Write(StringBuilder b)
		{
			switch (kind)
			{
				case Kind.Missing: b.Append("null"); break;
				case Kind.Value: b.Append(value); break;
				case Kind.Text: Quote(b, value); break;
				default:
					bool obj = kind == Kind.Object;
					b.Append(obj ? '{' : '[');
					for (int i = 0; i < items.Count; i++)
					{
						if (i > 0) b.Append(',');
						if (obj) { Quote(b, items[i].Key); b.Append(':'); }
						items[i].Value.Write(b);
					}
					b.Append(obj ? '}' : ']');
					break;
			}
		}

		static void Quote(StringBuilder b, string s)
		{
			b.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': b.Append("\\\""); break;
					case '\\': b.Append("\\\\"); break;
					case '\n': b.Append("\\n"); break;
					case '\r': b.Append("\\r"); break;
					case '\t': b.Append("\\t"); break;
					default:
						if (c < ' ') b.Append("\\u").Append(((int)c).ToString("x4"));
						else b.Append(c);
						break;
				}
			}
			b.Append('"');
		}

		// Recursive-descent parser over the whole text.
		internal sealed class Parser
		{
			readonly string s;
			int p;
			internal Parser(string s) { this.s = s; }

			internal JSONNode ParseAll()
			{
				JSONNode n = ParseValue();
				Skip();
				if (p != s.Length) throw new FormatException("Trailing text at " + p);
				return n;
			}

			void Skip() { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }

			char Next() { Skip(); if (p >= s.Length) throw new FormatException("Unexpected end"); return s[p]; }

			void Expect(char c) { if (Next() != c) throw new FormatException("Expected " + c + " at " + p); p++; }

			JSONNode ParseValue()
			{
				char c = Next();
				if (c == '{')
				{
					JSONNode n = new JSONNode(Kind.Object);
					p++;
					if (Next() == '}') { p++; return n; }
					while (true)
					{
						if (Next() != '"') throw new FormatException("Expected key at " + p);
						string key = ParseString();
						Expect(':');
						n.items.Add(new KeyValuePair<string, JSONNode>(key, ParseValue()));
						if (Next() == ',') { p++; continue; }
						Expect('}');
						return n;
					}
				}
				if (c == '[')
				{
					JSONNode n = new JSONNode(Kind.Array);
					p++;
					if (Next() == ']') { p++; return n; }
					while (true)
					{
						n.items.Add(new KeyValuePair<string, JSONNode>(null, ParseValue()));
						if (Next() == ',') { p++; continue; }
						Expect(']');
						return n;
					}
				}
				if (c == '"') return new JSONNode(Kind.Text, ParseString());
				int start = p;
				while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '-' || s[p] == '+' || s[p] == '.')) p++;
				string word = s.Substring(start, p - start);
				// An unquoted word that is not true, false, null or a number throws here, so
				// JSON.Parse gives null for the whole text, unlike SimpleJSON, which keeps any
				// such word as a string value.
				if (word == "true" || word == "false" || word == "null"
					|| double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
					return new JSONNode(Kind.Value, word);
				throw new FormatException("Bad value at " + start);
			}

			string ParseString()
			{
				p++;
				StringBuilder b = new StringBuilder();
				while (true)
				{
					if (p >= s.Length) throw new FormatException("Unterminated string");
					char c = s[p++];
					if (c == '"') return b.ToString();
					if (c != '\\') { b.Append(c); continue; }
					char e = s[p++];
					switch (e)
					{
						case 'n': b.Append('\n'); break;
						case 'r': b.Append('\r'); break;
						case 't': b.Append('\t'); break;
						case 'b': b.Append('\b'); break;
						case 'f': b.Append('\f'); break;
						case 'u': b.Append((char)Convert.ToInt32(s.Substring(p, 4), 16)); p += 4; break;
						default: b.Append(e); break;
					}
				}
			}
		}
	}

	public static class JSON
	{
		// Null for empty or malformed text.
		public static JSONNode Parse(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return null;
			// Every parse error comes back as null here, unlike SimpleJSON, which throws an
			// exception on some malformed text, such as unbalanced quotation marks.
			try { return new JSONNode.Parser(text).ParseAll(); }
			catch (Exception) { return null; }
		}
	}
}
