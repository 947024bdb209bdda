/*
 * Extension helpers for strings: a String.Format shortcut, a converter from column names to
 * readable labels, and a check that a value fits an identifier pattern before it is returned.
 */
using System;
using System.Text.RegularExpressions;

namespace bravator.Helpers
{
	public static class StringExtensions
	{
		public static string Format(this string value, params object[] args)
		{
			return String.Format(value, args);
		}

		/// <summary>
		/// For example "nAssetUID" loses its leading lower-case letter and the trailing "UID" to
		/// become "Asset", and "cUnit_symbol" becomes "Unit Symbol".
		/// </summary>
		internal static string ToDefaultLabel(this string ColumnName)
		{
			string result = ColumnName;

			if (Char.IsLower(ColumnName[0]))
			{
				if (ColumnName[0] == 'n' && ColumnName.EndsWith("UID"))
				{
					result = result.Substring(1, ColumnName.Length - 4);
				}
				else
				{
					result = result.Substring(1);
				}
			}

			for (int i = 0; i < result.Length; i++)
			{
				if (!Char.IsLetterOrDigit(result[i]))
				{
					result = result.Remove(i, 1).Insert(i, " ");
				}
			}

			for (int i = 1; i < result.Length; i++)
			{
				char ch = result[i];
				if (!Char.IsLetterOrDigit(result[i - 1]) && Char.IsLetterOrDigit(ch))
				{
					result = result.Remove(i, 1).Insert(i, Char.ToUpper(ch).ToString());
				}
			}

			// Splits camel case; i++ steps past the inserted space, so "UnitSymbol" becomes "Unit
			// Symbol".
			for (int i = 1; i < result.Length; i++)
			{
				if (Char.IsUpper(result[i]) && Char.IsLower(result[i - 1]))
				{
					result = result.Insert(i, " ");
					i++;
				}
			}

			return result;
		}

		public static string AsDbIdentifier(this string value)
		{
			// The pattern is anchored, so the whole value must match.
			var rx = new Regex(@"\A[\p{L}{\p{Nd}}$#_][\p{L}{\p{Nd}}@$#_]+\z");
			if (!rx.IsMatch(value))
			{
				throw new System.Exception(L.__("INVALID_IDENTIFIER"));
			}
			return value;
		}
	}
}
