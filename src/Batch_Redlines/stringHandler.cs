/*
 * Adds a Replace extension that takes a StringComparison, copying the text between matches into a
 * StringBuilder. An empty oldValue returns the input unchanged.
 */
using System;
using System.Linq;
using System.Text;

namespace Batch_Redlines
{
	public static class stringHandler
	{
		public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
		{
			if (oldValue == "")
			{
				return str;
			}

			StringBuilder sb = new StringBuilder();

			int previousIndex = 0;
			int index = str.IndexOf(oldValue, comparison);
			while (index != -1)
			{
				sb.Append(str.Substring(previousIndex, index - previousIndex));
				sb.Append(newValue);
				// The scan resumes past each match, so replaced text is never matched again; for
				// example, "aaa" with "aa" becomes "x" + "a".
				index += oldValue.Length;

				previousIndex = index;
				index = str.IndexOf(oldValue, index, comparison);
			}
			sb.Append(str.Substring(previousIndex));

			return sb.ToString();
		}

	}
}
