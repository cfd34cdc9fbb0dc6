/*
 * Supplies the 16-pixel application icon both as a XAML markup extension and as a value converter.
 * ProvideValue hands back one static instance that is built on first use, so every markup use
 * shares it. Convert returns the default image. When the bound value is a Window, Convert also
 * assigns that image to the window's Icon as a side effect. GetIcon loads the same resource again
 * and converts it to a System.Drawing icon.
 */
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

using BrideTor.Utilities;

namespace BrideTor.Wpf.Controls.Converters;

public class MainWindowIconProvider : MarkupExtension, IValueConverter
{
	private static MainWindowIconProvider _converter;

	private BitmapImage _default;
	private BitmapImage _modelingAndDesign;
	private BitmapImage _draftingAndDocumentation;
	private BitmapImage _designDataAndExchange;
	private BitmapImage _platforms;

	/// <summary>
	/// Each construction loads five bitmaps from pack URIs that point into this assembly's
	/// resources.
	/// </summary>
	public MainWindowIconProvider()
	{
		_default = new BitmapImage(new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/default_icon16.ico"));
		_modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/3d_modeling_icon16.ico"));
		_draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/2d_drafting_icon16.ico"));
		_designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/data_managament_icon16.ico"));
		_platforms = new BitmapImage(new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/default_icon16.ico"));
	}

	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		// The extension instance created by markup is not returned. The shared static converter is
		// returned instead.
		return _converter ??= new MainWindowIconProvider();
	}
	public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
	{
		try
		{
			BitmapImage iconImage = _default;

			if(value is Window window)
			{
				// The window's icon is set here, and the image is returned as well.
				window.Icon = iconImage;
			}
			return iconImage;
		}
		catch(Exception) { }
		// Reached only if an exception was swallowed above, in which case the input passes through
		// unchanged.
		return value;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}

	/// <summary>
	/// Builds a new BitmapImage and Icon on each call, with no caching.
	/// </summary>
	public static Icon GetIcon()
	{
		return new BitmapImage(new Uri("pack://application:,,,/BrideTor.Wpf.Controls;component/Resources/default_icon16.ico")).ToIcon16();
	}
}
