/*
 * Saves and loads the public fields of an options object as entries named after each field, all in
 * one section of the settings file. Save writes Color as an ARGB integer, List<String> joined with
 * ';', and every other type through ToString. Load reverses this for int, bool, Color,
 * List<String> and enums and leaves fields of any other type untouched.
 */
using System;
using System.Collections.Generic;

namespace SCFiler2.Util
{
	public class OptionUtil
	{
		public static void Save(string sectionName, object instance)
		{
			SettingFile file = SettingFile.Instance;
			Type type = instance.GetType();
			// GetFields with no flags returns only public fields, static ones included.
			System.Reflection.FieldInfo[] fieldInfos = type.GetFields();

			foreach (System.Reflection.FieldInfo fieldInfo in fieldInfos)
			{
				if (fieldInfo.FieldType == typeof(System.Drawing.Color))
				{
					// For example, Color.Red is stored as "-65536".
					int argb = ((System.Drawing.Color)fieldInfo.GetValue(instance)).ToArgb();
					file.Save(sectionName, fieldInfo.Name, argb.ToString());
				}
				else if (fieldInfo.FieldType == typeof(List<String>)) 
				{
					List<String> list = (List<String>) fieldInfo.GetValue(instance);
					String listString = StringUtil.GetConnectedStringFromList(list, ';');
					file.Save(sectionName, fieldInfo.Name, listString);
				}
				else
				{
					file.Save(sectionName, fieldInfo.Name, fieldInfo.GetValue(instance).ToString());
				}
			}
		}

		public static void Load(string sectionName, object instance)
		{
			SettingFile file = SettingFile.Instance;

			Type type = instance.GetType();
			System.Reflection.FieldInfo[] fieldInfos = type.GetFields();

			foreach (System.Reflection.FieldInfo fieldInfo in fieldInfos)
			{
				// Each field has its own try, so one unparseable entry keeps its current value
				// while the remaining fields still load.
				try
				{
					// A missing entry reads as "". That fails int, bool and Color parsing with
					// FormatException and enum parsing with ArgumentException, so the field keeps
					// its value.
					string loaded = file.Load(sectionName, fieldInfo.Name);

					if (fieldInfo.FieldType == typeof(int))
					{
						fieldInfo.SetValue(instance, int.Parse(loaded));
					}
					else if (fieldInfo.FieldType == typeof(bool))
					{
						fieldInfo.SetValue(instance, bool.Parse(loaded));
					}
					else if (fieldInfo.FieldType == typeof(System.Drawing.Color))
					{
						fieldInfo.SetValue(instance, System.Drawing.Color.FromArgb(int.Parse(loaded)));
					}
                    else if (fieldInfo.FieldType == typeof(List<String>))
                    {
                        fieldInfo.SetValue(instance,  StringUtil.GetListFromConnectedString(loaded, new char[] { ';' }));
                    }                   
                    else if (fieldInfo.FieldType.IsEnum)
					{
						// Enum.Parse reads back the name that ToString wrote, such as "Normal", or
						// a comma-joined list for flag enums.
						fieldInfo.SetValue(instance, Enum.Parse(fieldInfo.FieldType, loaded));
					}
				}
				catch (FormatException e)
				{
					//読み込んだ文字列がパースできない場合はデフォルト値を利用する
					continue;
				}
				catch (ArgumentException e)
				{
					//読み込むべき値がない場合は、デフォルト値で初期化する
					continue;
				}
			}
		}

	}
}
