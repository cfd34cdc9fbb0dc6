/*
 * Markup extension that yields a localized string once, at load time. It looks up Key through
 * Localization.GetString, appends Postfix, and optionally upper-cases the result.
 */
using System.Windows.Markup;

using Ac.Mui;

namespace BrideTor.Wpf.Controls.Converters;

public class TranslateExtension : MarkupExtension
{
	string _key;
	string _defaultValue;
	string _postfix = "";

	[ConstructorArgument("defaultValue")]
	public string DefaultValue
	{
		get => _defaultValue;
		set => _defaultValue = value;
	}
	public TranslateExtension() { }
	public TranslateExtension(string key, string defaultValue)
	{
		_key = key;
		_defaultValue = defaultValue;
	}

	[ConstructorArgument("key")]
	public string Key
	{
		get => _key;
		set => _key = value;
	}

	[ConstructorArgument("postfix")]
	public string Postfix
	{
		get => _postfix;
		set => _postfix = value;
	}

	public bool ToUpper { get; set; }

	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		// The default value is passed only when it is non-null. For example, key "k", default
		// "Save" and postfix ":" call GetString("k", "Save") and append ":".
		string value = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;

		if(ToUpper)
		{
			// Uses the current culture's casing rules.
			value = value.ToUpper();
		}

		return value;
	}
}
