/*
 * Pass-through converter that can be used directly in markup. Convert returns its input unchanged,
 * ProvideValue returns this same instance, and ConvertBack throws.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace BrideTor.Wpf.Controls.Converters;

public class TooltipConverter : MarkupExtension, IValueConverter
{
	public TooltipConverter()
	{
	
	}

	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return value;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}

	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		return this;
	}
}
