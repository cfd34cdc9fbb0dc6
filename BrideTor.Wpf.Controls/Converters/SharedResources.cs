using System.Collections;
using System.Windows;

namespace BrideTor.Wpf.Controls.Converters;

/// <summary>
/// The suite's shared WPF resources (Resources/SharedResources.xaml), loaded on first use.
/// </summary>
public static class SharedResources
{
	// Held as IDictionary, so loading this class needs no WPF type until the first lookup.
	private static IDictionary _resources;

	/// <summary>
	/// Returns the resource of that key, or null when the dictionary has none.
	/// </summary>
	public static object GetResource(string key)
	{
		_resources ??= new ResourceDictionary { Source = new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/SharedResources.xaml") };
		return _resources[key];
	}
}
