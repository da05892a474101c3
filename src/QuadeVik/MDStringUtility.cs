/*
 * String helpers that change word casing: ToProperCase splits a camel- or Pascal-cased word into
 * capitalized, space-separated words, and ToPascalCase joins whitespace-separated words,
 * capitalizing the first letter of each.
 */
using System;
using System.Text.RegularExpressions;

namespace QuadeVik
{
  public class MDStringUtility
  {
    /// <summary>
    /// Convert string to ProperCase 
    /// </summary>
    public static string ToProperCase(string str)
    {
      if (String.IsNullOrEmpty(str))
      {
        return str;
      }

      if (str.Length < 2)
      {
        return str.ToUpper();
      }

      string newStr = str.Substring(0, 1).ToUpper();
      for (int i = 1; i < str.Length; i++)
      {
        if (str.Length > i + 1)
        {
          // A space goes before an upper-case letter that follows a lower-case one or that starts
          // a lower-case run; the last character is never split off. "myHTMLParser" gives "My HTML
          // Parser".
          if (Char.IsUpper(str[i]) && Char.IsLower(str[i + 1]) ||
            Char.IsUpper(str[i]) && Char.IsLower(str[i - 1]))
          {
            newStr += " ";
          }
        }
        newStr += str[i];
      }
      return newStr;
    }

    /// <summary>
    /// Converts a string into its PascalCase equivalent.
    /// </summary>
    public static string ToPascalCase(string str)
    {
      if (String.IsNullOrEmpty(str))
      {
        return str;
      }

      if (str.Length < 2)
      {
        return str.ToUpper();
      }

      // An empty separator array splits on whitespace, so "big red dog" gives "BigRedDog".
      string[] substr = str.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
      String retVal = "";

      foreach (String s in substr)
      {
        retVal += s.Substring(0, 1).ToUpper() + s.Substring(1);
      }

      retVal = Regex.Replace(retVal, @"\s", "");
      return retVal;
    }
  }
}
