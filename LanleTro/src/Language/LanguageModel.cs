/*
 * Edits a translation table held in a LanguagePack, where each item pack has one value per country
 * code and those codes act as the columns. ModelLoad reads a file, gives each pack every column,
 * then renames each column that matches a country list language to that row's product value. Edits
 * loop over all packs, and ModelSave writes back to the loaded filename.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanleTro.Language
{
	public class LanguageModel : ILanguageModel
	{
		/// <summary>
		/// Null until ModelLoad succeeds, yet every member except ModelLoad and GetCountryFromCSV
		/// reads it.
		/// </summary>
		private LanguagePack m_pack;

		private bool m_modified;

		private string m_filename = "";

		public void AddColumn(string countryCode)
		{
			foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
			{
				item.AddCountryCode(countryCode);
			}
			m_modified = true;
		}

		public void RemoveColumn(string countryCode)
		{
			foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
			{
				item.DeleteCountryCode(countryCode);
			}
			m_modified = true;
		}

		public List<LanguageItemPack> GetItems()
		{
			return m_pack.LanguageItemPacks;
		}

		/// <summary>
		/// Parsing errors are shown to the user and leave the loaded pack and its filename as they
		/// were.
		/// </summary>
		public bool ModelLoad(string filename)
		{
			bool result = false;
			if (File.Exists(filename))
			{
				try
				{
					m_pack = LanguageUtils.LoadLanguagePack(filename);
					m_filename = filename;
					result = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				if (result)
				{
					// Columns are filled in before renaming, so each pack holds every code that
					// RenameColumn may then change.
					NormalizeLanguageItems();
					SwapCountryNameToCode();
				}
			}
			return result;
		}

		private void SwapCountryNameToCode()
		{
			// GetColumns returns a fresh list, so renaming inside the loop does not change what is
			// iterated; the country list is read again for each column.
			foreach (string column in GetColumns())
			{
				foreach (LanguageCountry item in GetCountryFromCSV())
				{
					if (item.CountryLang == column)
					{
						RenameColumn(column, item.LanguageProduct);
					}
				}
			}
		}

		private void NormalizeLanguageItems()
		{
			foreach (string column in GetColumns())
			{
				foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
				{
					item.AddCountryCode(column);
				}
			}
		}

		public List<string> GetColumns()
		{
			List<string> list = new List<string>();
			foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
			{
				foreach (LanguageItem languageItem in item.LanguageItems)
				{
					if (!list.Contains(languageItem.CountryCode))
						list.Add(languageItem.CountryCode);
				}
			}
			return list;
		}

		public void RenameColumn(string oldname, string newname)
		{
			foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
			{
				item.RenameColumn(oldname, newname);
			}
			m_modified = true;
		}

		public void ModelSave()
		{
			LanguageUtils.LanguagePackWrite(m_filename, m_pack);
		}

		public void UpdateItem(string key, string countryCode, string value)
		{
			foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
			{
				if (item.LanguageKey != key)
				{
					continue;
				}
				foreach (LanguageItem languageItem in item.LanguageItems)
				{
					if (languageItem.CountryCode == countryCode)
					{
						languageItem.Value = value;
						m_modified = true;
						return;
					}
				}
				// The first pack with the key ends the search, whether or not it had the country
				// code.
				break;
			}
		}

		public void SetWWValues(string key, string search)
		{
			foreach (LanguageItemPack item in m_pack.LanguageItemPacks)
			{
				if (item.LanguageKey != key)
				{
					continue;
				}
				// First throws when the pack has no en-WW item.
				string value = item.LanguageItems.First((LanguageItem a) => a.CountryCode == "en-WW").Value;
				foreach (LanguageItem languageItem in item.LanguageItems)
				{
					// For example, with en-WW 'Save' and search 'Sav', a de-DE 'Sav' and an empty
					// fr-FR both become 'Save'.
					if ((languageItem.CountryCode != "en-WW" && languageItem.Value == search) || string.IsNullOrEmpty(languageItem.Value))
					{
						languageItem.Value = value;
					}
				}
			}
		}

		public IEnumerable<LanguageCountry> GetCountryFromCSV()
		{
			// Each line is split on ';' and its first five fields fill the LanguageCountry
			// constructor in order; a line with fewer fields throws when enumerated.
			return from line in LanguageUtils.ReadFile()
				   select line.Split(';') into row
				   select new LanguageCountry(row[0], row[1], row[2], row[3], row[4]);
		}
	}
}
