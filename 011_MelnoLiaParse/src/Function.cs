/*
 * Parses a '|'-separated list of key:value pairs into a new dictionary, which comes back empty for
 * null or empty input.
 */
using System;
using System.Collections.Generic;

namespace MelnoLia.Parse
{
  public static  class Function
  {
      /// <summary>
      /// 取字典列表 
      /// </summary>
      public static Dictionary<string, string> GetDum(string _dum)
      {
          Dictionary<string, string> _Dictionary = new Dictionary<string, string>();
          if (!string.IsNullOrEmpty(_dum))
          {
              if (_dum.Split('|') != null)
              {
                  string[] _arr = _dum.Split('|');
                  if (_arr.Length > 0)
                  {
                      for (int i = 0; i < _arr.Length; i++)
                      {
                          // Empty pieces are skipped, so "a:1||b:2|" yields {a:1, b:2}.
                          if (!string.IsNullOrEmpty(_arr[i]))
                          {
                              string[] _arr_ = _arr[i].Split(':');
                              // Only the text between the first and second ':' becomes the value,
                              // so "a:1:2" stores "1". A piece with no ':' throws
                              // IndexOutOfRangeException, and a repeated key throws
                              // ArgumentException.
                              _Dictionary.Add(_arr_[0], _arr_[1]);
                          }
                      }
                  }
              }
              else
              {
                  if (_dum.Split(':') != null)
                  {
                      string[] _arr = _dum.Split(':');
                      _Dictionary.Add(_arr[0], _arr[1]);
                  }
              }
          }
          return _Dictionary;
      }
  
  
  }
}
