/*
 * Markup extension that resolves a value from SharedResources by ResourceKey when the markup is
 * loaded.
 */
using System.Windows.Markup;

namespace BrideTor.Wpf.Controls.Converters;

public class ResourceProviderExtension : MarkupExtension
{
	public string ResourceKey { get; set; }

	public ResourceProviderExtension() { }

	public ResourceProviderExtension(string resourceKey)
	{
		this.ResourceKey = resourceKey;
	}

	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		// A null or empty key throws, so a missing key fails at load time instead of producing an
		// empty value.
		if(string.IsNullOrEmpty(this.ResourceKey))
		{
			throw new ArgumentNullException("ResourceKey");
		}
		return SharedResources.GetResource(this.ResourceKey);
	}
}
