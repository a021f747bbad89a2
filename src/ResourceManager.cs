/*
 * Lazily loads a XAML resource dictionary bundled in the executing assembly and looks up strings
 * in it. The dictionary is cached once loaded; if both load attempts fail it stays null, so the
 * next access tries again. GetString catches any failure and returns an error text instead.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;

namespace CswRecordSchemaProvider
{
  public static class ResourceManager
  {
    private static ResourceDictionary _dictionary = null;
    private static ResourceDictionary ResourceDictionary
    {
      get
      {
        if (_dictionary == null)
        {
          _dictionary = new ResourceDictionary();
          String s = "/" + Assembly.GetExecutingAssembly().GetName().Name + ";component/" + "CSWRecordResourceDictionary.xaml";
          try
          {
            _dictionary.Source = new Uri("pack://application:,,," + s, UriKind.RelativeOrAbsolute);
          }
          catch (Exception)
          {
            // Resetting to null makes the LoadComponent fallback below run.
            _dictionary = null;
          }

          if (_dictionary == null)
          {
            try
            {
              _dictionary = (ResourceDictionary)Application.LoadComponent(new Uri(s, UriKind.Relative));
            }
            catch (Exception ex)
            {
              Debug.WriteLine(ex.Message);
            }
          }
        }
        return _dictionary;
      }
    }

    public static string GetString(string key, params object[] args)
    {
      String s = "";
      try
      {
        // A missing key or a null dictionary throws here, which ends in the error text.
        s = ResourceDictionary[key].ToString();
        // Formatting only when arguments are given lets strings with literal braces pass through
        // unchanged.
        if (args != null && args.Length > 0)
        {
          s = String.Format(s, args);
        }
      }
      catch (Exception)
      {
        return "Error: string '" + key + "' not found in ResourceDictionary";
      }
      return s;
    }
  }
}
