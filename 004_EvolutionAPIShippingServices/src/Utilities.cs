/*
 * Loads the embedded countries.xml resource once into a static cache and looks up country codes
 * and names in it.
 */
using System;
using System.Xml;
using System.IO;
using System.Reflection;
using Caltanex;
using System.Diagnostics;

namespace Evolution.API.ShippingServices 
{
	public static class Utilities
	{
		private static XmlDocument _countries = null;
		
		public static XmlDocument Countries
		{
			get
			{
				// On a load failure the error goes to debug output and the cache is set back to
				// null. The next access then tries again, and callers get null meanwhile.
				if (_countries == null)
				{
					try 
					{
						_countries = new XmlDocument();
						using (Stream countriesFile = typeof(Utilities).Assembly.GetManifestResourceStream("Evolution.API.ShippingServices.countries.xml"))
						{
							_countries.Load(countriesFile);
							countriesFile.Close();
						}
					} 
					catch (Exception ex) 
					{
						Debug.WriteLine(ex.ToString());
						_countries = null;
					}
				}
				return _countries;
			}
		}

		public static string LookupCountryNameByAbbreviation(string twoLetterAbbreviation)
		{
			// The code is upper-cased first, so us and US match; no match gives an empty string.
			XmlNode node = Countries.SelectSingleNode("//country[@code='" + twoLetterAbbreviation.ToUpper() + "']");
			return XMLEx.GetNodeInnerText(node, string.Empty);
		}

		public static string LookupCountryAbbreviationByCountryName(string countryName)
		{
			// Takes the first country whose text starts with the given name and returns its code
			// attribute, or empty when none match.
			XmlNodeList nl = Countries.SelectNodes("//country[starts-with( . ,\"" + countryName + "\")]/@code");
			if(nl == null || nl.Count==0)
				return string.Empty;
			return XMLEx.GetNodeInnerText(nl[0], string.Empty);
		}


		/// <summary>
		/// Forces the next Countries access to reload the resource.
		/// </summary>
		public static void ResetCountriesCache()
		{
			_countries = null;
		}
	}
}
