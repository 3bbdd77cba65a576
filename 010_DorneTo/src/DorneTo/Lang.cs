/*
 * Translates form texts through one shared INI file per language, kept in the LANGUAGES folder
 * under PROCKI.exePathB. LOAD reads the chosen language from the config, opens its file through
 * InitLang and caches common button and caption words. setLanguage walks a form's controls and
 * menus, replacing each text keyed by control name in a section named after the form.
 * controlsToLangIni does the reverse walk, writing current texts into the file so a language file
 * can be collected. With isBuildInLanguage set, lookups return the defaults passed in.
 */
using ADMIN;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DorneTo
{
	public class Lang
	{
		private static INI_FILES ini;
		public static string currentLanguage;
		private static string _of;

		/// <summary>
		/// The file the current ini was opened for or last written to; WriteLang() writes back
		/// here.
		/// </summary>
		private static string currentFileName = "";
		private static bool IsEncrypted = false;
		private static bool AllowToNotEncrypted = true;

		/// <summary>
		/// A locale such as "pl-PL" becomes PROCKI.exePathB + LANGUAGES\pl-PL.ini, and the folder
		/// is created if absent. An existing file is opened and used for lookups. A missing one
		/// still gets an ini and becomes currentFileName, but isBuildInLanguage turns true, so
		/// texts come from the code's defaults.
		/// </summary>
		public static void InitLang(string locale)//wczytanie pliku z językiem 
		{
			if (!String.IsNullOrEmpty(locale))
			{
				if (!locale.EndsWith(".ini", StringComparison.OrdinalIgnoreCase)) locale += ".ini";
				string pathL = PROCKI.exePathB + "LANGUAGES\\" + locale;
				string directoryL = Path.GetDirectoryName(pathL);
				if (!Directory.Exists(directoryL)) Directory.CreateDirectory(directoryL);
				if (File.Exists(pathL))
				{
					if (ini != null) { ini.Dispose(); }
					ini = new INI_FILES(pathL, IsEncrypted , AllowToNotEncrypted);
					currentFileName = pathL;
					isBuildInLanguage = false;
				}
				else { currentFileName = pathL; ini = new INI_FILES(pathL, IsEncrypted , AllowToNotEncrypted); isBuildInLanguage = true; }//zostaną wczytane teksty w języku programu
			}
			else
			{ 
				// With an empty locale the previous ini is written back to its own file before a
				// nameless one replaces it.
				if (ini != null)
				{
					if(!String.IsNullOrEmpty(ini.FileName))ini.WriteIni(ini.FileName);
					ini.Dispose();
				}
				ini = new INI_FILES("", IsEncrypted , AllowToNotEncrypted);//jeżeli nie ma pliku z językiem, zostaną wczytane teksty w języku programu
			}
		}

		public static void WriteLang()//zapis pliku z językiem - wykorzystywane przy zbieraniu języka
		{
			WriteLang(currentFileName, true);
		}

		public static void WriteLang(string locale , bool withPath = false)
		{
			try {
				if (ini != null)
				{
					// Without withPath, or when the name has no backslash, any directory is
					// dropped and ".ini" is added, so "de" becomes the LANGUAGES folder's de.ini.
					// A full path passed with withPath true is used as given.
					if (!withPath || locale.IndexOf("\\") < 0)
					{
						if (!locale.EndsWith(".ini", StringComparison.OrdinalIgnoreCase)) locale += ".ini";
						locale = PROCKI.exePathB + "LANGUAGES\\" + Path.GetFileName(locale);
					}
					ini.WriteIni(locale);
					currentFileName = locale;
				}
			} catch (Exception ex) { Log.AddException(ex); }
		}
		
		public static string ReadValue(string Section, string Key)//odczyt wartości w sekcji o podanym kluczu
		{
			// Returns an empty string when no ini is loaded or the read throws; the exception is
			// logged.
			if (ini != null)
				try { return ini.ReadValue(Section, Key); }
				catch (Exception ex) { Log.AddException(ex); return ""; }
			else
				return "";
		}
		public static string ReadValue(string Section, string Key , string valueIfNull)//odczyt wartości w sekcji o podanym kluczu, jeżeli brak - created default
		{
			// In built-in mode the file is not read at all; otherwise an empty or missing value
			// also falls back to valueIfNull.
			if (isBuildInLanguage) return valueIfNull;
			string s = ReadValue(Section, Key);
			if (String.IsNullOrEmpty(s)) s = valueIfNull;
			return s;
		}

		/// <summary>
		/// Unlike the three-argument ReadValue, this reads the file even in built-in mode before
		/// falling back.
		/// </summary>
		public static string ReadMultiLineValue(string Section, string Key, string valueIfNull)
		{
			string s = ReadValue(Section, Key);
			if (String.IsNullOrEmpty(s)) s = valueIfNull;
			return PROCKI.StringToNonPrintingChars(s);
		}
		/// <summary>
		/// Writes only when the key is absent or overvrite is true, so a pass with overvrite false
		/// adds new keys and keeps existing translations. A null Value throws on ToString and is
		/// logged; failures of the key check or the write itself are ignored.
		/// </summary>
		public static void WriteValue(string Section, string Key, object Value, bool overvrite)//zapisanie wartości z value w danej sekcji i o wybranym kluczu, jeżeli brak - created new
		{
			if (ini == null) return;
			try
			{
				String myvalue = Value.ToString();
				myvalue = myvalue.Replace("\r", "").Replace("\n", "\\n");
				try {
					bool not = !ini.isKeyExists(Section, Key);
					if (not || overvrite)
					{
						ini.WriteValue(Section, Key, Value);
					}
				}
				catch { }
			}
			catch (Exception ex) { Log.AddException(ex); }
		}
		
		/// <summary>
		/// The form title is keyed by the form's own name inside its section, then child controls
		/// are walked, then ContextMenuStrip and MenuStrip entries in components. Items with empty
		/// text are skipped, and nested drop-down items are written at any depth.
		/// </summary>
		public static void controlsToLangIni(Form f , IContainer components , bool overwrite)//zapisuje nazwy kontrolek do ini 
		{
			String sect = f.Name;
			WriteValue(sect , f.Name , cleanValue(f.Text), overwrite);//zapis formy
			enumChildrenToLangIni(sect , f.Controls, overwrite);//enumerowanie kontrolek na panelu
			if (components != null)
			{
				for (int z = 0; z < components.Components.Count; z++)
				{
					if (components.Components[z] != null)
					{
						IComponent item = components.Components[z];
						if (item is ContextMenuStrip)
						{
							ContextMenuStrip ci = (ContextMenuStrip)item;
							foreach (ToolStripItem it in ci.Items)
							{
								if (!String.IsNullOrEmpty(it.Text)) WriteValue(sect , it.Name , it.Text, overwrite);
								if (it is ToolStripMenuItem)
								{
									ToolStripMenuItem mi = ((ToolStripMenuItem)it);
									if (mi.DropDownItems != null) foreach (ToolStripItem tt in mi.DropDownItems) enumMenuChildrensToLang(sect, tt, overwrite);
								}
							}
						}
						else if (item is MenuStrip)
						{
							MenuStrip ci = (MenuStrip)item;
							foreach (ToolStripItem it in ci.Items)
							{
								if (!String.IsNullOrEmpty(it.Text)) WriteValue(sect, it.Name, it.Text, overwrite);
								if (it is ToolStripMenuItem)
								{
									ToolStripMenuItem mi = ((ToolStripMenuItem)it);
									if (mi.DropDownItems != null) foreach (ToolStripItem tt in mi.DropDownItems) enumMenuChildrensToLang(sect, tt, overwrite);
								}
							}
						}
					}
				}
			}
				
		}

		private static void enumMenuChildrensToLang(string sect ,ToolStripItem tt, bool overwrite)
		{
			if(!String.IsNullOrEmpty(tt.Text)) WriteValue(sect, tt.Name, tt.Text, overwrite);
			if (tt is ToolStripMenuItem)
			{
				ToolStripMenuItem mi = ((ToolStripMenuItem)tt);
				if (mi.DropDownItems != null) foreach (ToolStripItem xtt in mi.DropDownItems) enumMenuChildrensToLang(sect, xtt, overwrite);
			}
		}

		/// <summary>
		/// Keeps a value on one INI line: a CR LF pair becomes a literal backslash-n, which
		/// enumChildrenSetLangIni turns back into a line break.
		/// </summary>
		private static String cleanValue(String value)
		{
			if (value == null) return "";
			return value.Replace("\r", "").Replace("\n" , "\\n");
		}
		
		private static void enumChildrenToLangIni(string sect, Control.ControlCollection controls, bool overwrite)//zapisuje nazwy kontrolek do ini
		{
			foreach (Control c in controls)
			{
				// A control whose Tag reads "Ignore" in any letter case is skipped together with
				// all of its children.
				if (c != null)
					if (c.Tag == null || (c.Tag != null && !c.Tag.ToString().Equals("Ignore", StringComparison.OrdinalIgnoreCase)))
					{
						if (c is ComboBox)
						{
							ComboBox cb = (ComboBox)c;
							String strip = "";
							// Combo items are stored as one value ending in a separator: items One
							// and Two give "One;Two;".
							foreach (String s in cb.Items) strip += s + ";";
							WriteValue(sect, c.Name, cleanValue(strip) , overwrite);
						}
						else if (c is MenuStrip)
						{
							MenuStrip c2 = (MenuStrip)c;
							foreach (ToolStripItem it in c2.Items)
							{
								if (!String.IsNullOrEmpty(it.Text)) WriteValue(sect, it.Name, it.Text, overwrite);
								if (it is ToolStripMenuItem)
								{
									ToolStripMenuItem mi = ((ToolStripMenuItem)it);
									if (mi.DropDownItems != null) foreach (ToolStripItem tt in mi.DropDownItems) enumMenuChildrensToLang(sect , tt, overwrite);
								}
							}
						}
						else
						{
							if (!String.IsNullOrEmpty(c.Text))
							{
								WriteValue(sect, c.Name, cleanValue(c.Text), overwrite);
							}
							// Only plain controls recurse here; ComboBox and MenuStrip contents
							// are written by the branches above.
							if (c.HasChildren && c.Controls != null) enumChildrenToLangIni(sect, c.Controls, overwrite);
						}
					}
			}
		}
		
		/// <summary>
		/// sectOverride lets a form read another section while keys stay the control names. The
		/// title drops backslash-n sequences instead of turning them into line breaks. Among
		/// components only ContextMenuStrip is translated; a MenuStrip is handled when it appears
		/// among the controls.
		/// </summary>
		public static void setLanguage(Form f, IContainer components, string sectOverride=null)//wczytuje nazwy kontrolek z ini
		{
			String sect = f.Name;
			if (sectOverride != null) sect = sectOverride;
			f.Text = ReadValue(sect, f.Name , f.Text).Replace("\\n", "");
			enumChildrenSetLangIni(sect , f.Controls);
			if (components != null)
			{
				for (int z = 0; z < components.Components.Count; z++)
				{
					IComponent item = components.Components[z];
					if (item is ContextMenuStrip)
					{
						ContextMenuStrip ci = (ContextMenuStrip)item;
						foreach(ToolStripItem it in ci.Items)
						{
							it.Text = ReadValue(sect, it.Name, it.Text);
							if (it is ToolStripMenuItem)
							{
								ToolStripMenuItem mi = ((ToolStripMenuItem)it);
								if (mi.DropDownItems != null) foreach (ToolStripItem tt in mi.DropDownItems) enumMenuChildrens(sect, tt);
							}
						}
					}
				}
			}
		}

		private static void enumMenuChildrens(string sect, ToolStripItem tt)
		{
			tt.Text = ReadValue(sect, tt.Name, tt.Text);
			if (tt is ToolStripMenuItem)
			{
				ToolStripMenuItem mi = ((ToolStripMenuItem)tt);
				if (mi.DropDownItems != null) foreach (ToolStripItem xtt in mi.DropDownItems) enumMenuChildrens(sect, xtt);
			}
		}

		private static void enumChildrenSetLangIni(string sect, Control.ControlCollection controls)//wczytuje nazwy kontrolek z ini
		{
			foreach (Control c in controls)
			{
				if (c.Tag == null || (c.Tag != null && !c.Tag.ToString().Equals("Ignore", StringComparison.OrdinalIgnoreCase)))
				{
					if (c is ComboBox)
					{
						ComboBox cb = (ComboBox)c;
						String _s = ReadValue(sect, c.Name, "");
						if ((c.Tag == null || c.Tag.ToString().ToUpper() != "IGNORE") && !String.IsNullOrWhiteSpace(_s))
						{
							// The trailing ";" is cut before splitting, so "One;Two;" yields One
							// and Two. Existing items are replaced by index and extra ones
							// appended, while items beyond the stored count keep their text. A
							// value that splits into one empty entry changes nothing.
							String[] ssa = (_s.EndsWith(";") ? _s.Substring(0, _s.Length - 1) : _s).Split(new Char[] { ';' });
							if (ssa.Length > 0 && (ssa.Length != 1 || !String.IsNullOrEmpty(ssa[0])))
							{
								for (int f = 0; f < ssa.Length; f++)
								{
									if (cb.Items.Count > f) cb.Items[f] = ssa[f];
									else cb.Items.Add(ssa[f]);
								}
							}
						}
					}
					else
					{
						if (c is MenuStrip)
						{
							MenuStrip c2 = (MenuStrip)c;
							foreach (ToolStripItem it in c2.Items)
							{
								it.Text = ReadValue(sect, it.Name, it.Text);
								if (it is ToolStripMenuItem)
								{
									ToolStripMenuItem mi = ((ToolStripMenuItem)it);
									if (mi.DropDownItems != null) foreach (ToolStripItem tt in mi.DropDownItems) enumMenuChildrens(sect, tt);
								}
							}
						}
						else
						{
							// Restores the line breaks that cleanValue escaped when the text was
							// collected.
							try { c.Text = ReadValue(sect, c.Name, c.Text).Replace("\\n", "\r\n"); }
							catch { }
						}
					}
					// Unlike the writing walk, this recurses into every non-ignored control,
					// ComboBoxes and MenuStrips included.
					if (c.HasChildren) enumChildrenSetLangIni(sect, c.Controls);
				}
			}
		}
		
		/// <summary>
		/// Holds the translated text from the latest getText call, without addedtxt.
		/// </summary>
		public static string lastGet = "";
		/// <summary>
		/// The key is also the default text. After removing spaces, CR, LF and "/" and trimming, it
		/// becomes the lookup key: "Save file / now" is looked up as "Savefilenow". addedtxt is
		/// appended untranslated after one space. The built-in path returns defVal without
		/// converting backslash-n.
		/// </summary>
		public static string getText(Form f, string key, string defVal = "", string addedtxt = "")
		{
			if (!String.IsNullOrEmpty(addedtxt)) addedtxt = " " + addedtxt;
			else addedtxt = "";
			if (String.IsNullOrEmpty(defVal)) defVal = key;
			if (isBuildInLanguage)
			{
				lastGet = defVal;
				return defVal + addedtxt;
			}
			else
			{
				string sect = f.Name;
				lastGet = ReadValue(sect , key.Replace(" ","").Replace("\r", "").Replace("\n", "").Replace("/", "").Trim(), defVal).Replace("\\n", "\r\n");
				return lastGet + addedtxt;
			}
		}

		public static string getText(string sect, string key, string defVal = "")
		{
			if (String.IsNullOrEmpty(defVal)) defVal = key;
			if (isBuildInLanguage)
			{
				lastGet = defVal;
				return defVal;
			}
			else
			{
				lastGet = ReadValue(sect, key.Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("/", "").Trim(), defVal).Replace("\\n", "\r\n");
				return lastGet;
			}
		}

		/// <summary>
		/// Unlike getText, the key keeps "/" characters. The looked-up template is filled with up
		/// to four parameters, and a placeholder of {4} or higher makes String.Format throw.
		/// Backslash-n is converted after formatting, so it also applies to text inside the
		/// parameters.
		/// </summary>
		public static string formatText(Form f, string text , string def , string param1 , string param2="" , string param3 = "", string param4 = "")
		{
			string sect = f.Name;
			string tmp = ReadValue(sect, text.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim(), def);
			return String.Format(tmp, param1, param2, param3, param4).Replace("\\n", "\r\n");
		}

		public static string globalText(string key , string defVal = "")
		{
			// An empty key returns defVal as is. Other keys are read from the GLOBAL section with
			// spaces, CR and LF removed but "/" kept.
			if (String.IsNullOrEmpty(key)) return defVal;
			if (String.IsNullOrEmpty(defVal)) defVal = key;
			if (isBuildInLanguage) return defVal;
			else return ReadValue("GLOBAL", key.Replace(" ", "").Replace("\r", "").Replace("\n", "").Trim(), defVal).Replace("\\n", "\r\n");
		}

		public static string globalTextFormated(string key , string defVal = "" , string param = "" , String param2="")
		{
			String s = globalText(key, defVal);
			return String.Format(s, param, param2).Replace("\\n", "\r\n"); ;
		}

		/// <summary>
		/// Points the shared ini at controlsGrabber.ini, writes every current control text into it
		/// overwriting older values, and saves it. The ini stays on that file afterwards, and if
		/// the file did not exist isBuildInLanguage becomes true.
		/// </summary>
		public static void collect(Form f, IContainer components)
		{
			InitLang("controlsGrabber");
			controlsToLangIni(f, components, true);
			WriteLang();
		}

		/// <summary>
		/// The config section for the language settings, separate from the sections inside language
		/// files.
		/// </summary>
		public static string sect = "LANGUAGE";
		public static bool isBuildInLanguage=false;

		/// <summary>
		/// These return cached words filled by LOAD; before LOAD they hold the English initializers
		/// and OF is null.
		/// </summary>
		public static string YES { get { return _yes; } }
		public static string NO { get { return _no; } }
		public static string CANCEL { get { return _cancel; } }
		public static string OK { get { return _ok; } }
		public static string IGNORE { get { return _ignore; } }
		public static string WARNING { get { return _warning; } }
		public static string ATTENTION { get { return _attention; } }
		public static string INFO { get { return _info; } }
		public static string ERROR { get { return _error; } }
		public static string OF { get { return _of; } }

		public static void LOAD()
		{
			String cult = CultureInfo.CurrentCulture.Name;
			// publicLanguage true means built-in texts, and InitLang("") loads no file. Otherwise
			// the stored language, or the culture name such as "pl-PL", picks the file.
			isBuildInLanguage = Config.ReadBoolValue(sect, "publicLanguage", false);
			currentLanguage = Config.ReadValue(sect, "currentLanguage", cult);
			if (!isBuildInLanguage)
			{
				InitLang(currentLanguage);
			}
			else Lang.InitLang("");
			// Each call passes an empty default, so the key itself is the fallback: in built-in
			// mode _error becomes "ERROR", not the initializer "Error".
			_yes = Lang.globalText("Yes", "");
			_no = Lang.globalText("No", "");
			_cancel = Lang.globalText("Cancel", "");
			_ok = Lang.globalText("OK", "");
			_warning = Lang.globalText("Warning", "");
			_attention = Lang.globalText("Attention", "");
			_error = Lang.globalText("ERROR", "");
			_ignore = Lang.globalText("Ignore", "");
			_abort = Lang.globalText("Abort", "");
			_retry = Lang.globalText("Retry", "");
			_repeat = Lang.globalText("Repeat", "");
			_info = Lang.globalText("Information", "");
			// Padded with a space on each side, giving " of " in built-in mode.
			_of = " " + Lang.globalText("of", "") + " ";
			FastQuestion.langTranslteArray = new String[]{_yes , _no , _cancel , _warning + " !!!"};
			// Both arrays receive the same translated texts in the same order.
			LOGBOOK.MessageBox.MessageBoxesTextEN = new String[] { _error + " !!!" , _attention + " !!!" , _abort , _retry , _ignore , _ok , _cancel , _repeat , _yes , _no };
			LOGBOOK.MessageBox.MessageBoxesTextPL = new String[] { _error + " !!!", _attention + " !!!", _abort, _retry, _ignore, _ok, _cancel, _repeat, _yes, _no };
		}
		public static void SAVE_cfg()
		{
			Config.WriteValue(sect, "publicLanguage", isBuildInLanguage);
			Config.WriteValue(sect, "currentLanguage", currentLanguage);
		}

		private static string _yes = "Yes";
		private static string _no = "No";
		private static string _cancel = "Cancel";
		private static string _warning = "Warning";
		private static string _attention = "Attention";
		private static string _error = "Error";
		private static string _ok = "OK";
		private static string _ignore = "Ignore";
		private static string _abort = "Abort";
		private static string _retry = "Retry";
		private static string _repeat = "Repeat";
		private static string _info = "Information";

		//Methods for messagebox

		public static FastQuestionResult ShowQuestionWarning(Form f, string key, string question , string param = "")
		{
			// With a param the key is a format template; without one it is a plain getText lookup.
			// The third button gets a fixed literal instead of a translated text.
			if (!String.IsNullOrEmpty(param)) return FastQuestion.ShowQuestion(Lang.formatText(f, key, question, param), Lang._warning , ImageType.Warning, IloscPrzyciskow.YesNo, Lang._yes, Lang._no, "Anuluj");
			else return FastQuestion.ShowQuestion(Lang.getText(f, key, question), Lang._warning, ImageType.Warning, IloscPrzyciskow.YesNo, Lang._yes, Lang._no, "Anuluj");
		}

		/// <summary>
		/// Same as ShowQuestionWarning but with three buttons, the third labelled with the
		/// translated cancel text.
		/// </summary>
		public static FastQuestionResult ShowQuestionWarning3(Form f, string key, string question , string param="")
		{
			if (!String.IsNullOrEmpty(param)) return FastQuestion.ShowQuestion(Lang.formatText(f, key, question , param), Lang._warning, ImageType.Warning, IloscPrzyciskow.YesNoCancel, Lang._yes, Lang._no, Lang._cancel);
			else return FastQuestion.ShowQuestion(Lang.getText(f, key, question), Lang._warning, ImageType.Warning, IloscPrzyciskow.YesNoCancel, Lang._yes, Lang._no, Lang._cancel);
		}

		public static FastQuestionResult ShowQuestionWarningAdds(Form f, string key, string question , String addString)
		{
			// addString is appended after translation, so it is shown as given; the caption is the
			// attention text.
			return FastQuestion.ShowQuestion(Lang.getText(f, key, question)+addString, Lang._attention, ImageType.Warning, IloscPrzyciskow.YesNo, Lang._yes, Lang._no, "Anuluj");
		}

		public static FastQuestionResult ShowQuestionAttention3(Form f, string key, string question, string param = "")
		{
			if (!String.IsNullOrEmpty(param)) return FastQuestion.ShowQuestion(Lang.formatText(f, key, question, param), Lang._attention, ImageType.Warning, IloscPrzyciskow.YesNoCancel, Lang._yes, Lang._no, Lang._cancel);
			else return FastQuestion.ShowQuestion(Lang.getText(f, key, question), Lang._attention, ImageType.Warning, IloscPrzyciskow.YesNoCancel, Lang._yes, Lang._no, Lang._cancel);
		}
	}
}
