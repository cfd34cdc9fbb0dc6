/*
 * Code-behind for a user control that exposes values for an image beside a text block, an alert
 * flag with its tooltip, a second "obsolete" text, and two menu visibility switches. Each value is
 * a dependency property, so it can be set or data-bound from markup. No property has a change
 * callback, coercion or validation, and none affects another. The constructor only loads the
 * control's markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace BrideTor.Wpf.Controls.Components;

public partial class SideImageWithTextLayout : UserControl
{
	/// <summary>
	/// Defaults to null. The getter reads with "as", so a stored value that is not an ImageSource
	/// comes back as null instead of throwing.
	/// </summary>
	public static readonly DependencyProperty ImageSourceProperty =
		DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(SideImageWithTextLayout), new PropertyMetadata(null));

	/// <summary>
	/// Width and height default to 48 units each and are set separately, so nothing here keeps an
	/// aspect ratio when only one of them changes.
	/// </summary>
	public static readonly DependencyProperty ImageWidthProperty =
		DependencyProperty.Register(nameof(ImageWidth), typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48D));

	public static readonly DependencyProperty ImageHeightProperty =
		DependencyProperty.Register(nameof(ImageHeight), typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48D));

	public static readonly DependencyProperty TextProperty =
		DependencyProperty.Register("Text", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

	/// <summary>
	/// Defaults to false. The tooltip text below is separate and is not cleared when this flag is
	/// turned off.
	/// </summary>
	public static readonly DependencyProperty ShowNotificationProperty =
		DependencyProperty.Register("ShowNotification", typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));

	public static readonly DependencyProperty NotificationToolTipTextProperty =
		DependencyProperty.Register("NotificationToolTipText", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

	public static readonly DependencyProperty TextObsoleteProperty =
			DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

	/// <summary>
	/// The type is Visibility rather than bool, so callers pass Visible, Hidden or Collapsed
	/// directly. It starts Collapsed, so the obsolete text is hidden unless this is set.
	/// </summary>
	public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
			DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout),
				new PropertyMetadata(Visibility.Collapsed));

	/// <summary>
	/// By default the vertical menu is Collapsed and the horizontal one is Visible. The two values
	/// are independent, and nothing here stops both from being visible or both collapsed at once.
	/// </summary>
	public static readonly DependencyProperty VisibilityVerticalMenuProperty =
			DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout),
				new PropertyMetadata(Visibility.Collapsed));

	public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
			DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout),
				new PropertyMetadata(Visibility.Visible));

	public ImageSource ImageSource
	{
		get => GetValue(ImageSourceProperty) as ImageSource;
		set => SetValue(ImageSourceProperty, value);
	}
	public double ImageWidth
	{
		get => (double)GetValue(ImageWidthProperty);
		set => SetValue(ImageWidthProperty, value);
	}
	public double ImageHeight
	{
		get => (double)GetValue(ImageHeightProperty);
		set => SetValue(ImageHeightProperty, value);
	}
	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}
	public bool ShowNotification
	{
		get => (bool)GetValue(ShowNotificationProperty);
		set => SetValue(ShowNotificationProperty, value);
	}
	public string NotificationToolTipText
	{
		get => (string)GetValue(NotificationToolTipTextProperty);
		set => SetValue(NotificationToolTipTextProperty, value);
	}
	public string TextObsolete
	{
		get => (string)GetValue(TextObsoleteProperty);
		set => SetValue(TextObsoleteProperty, value);
	}
	public Visibility ObsoleteTextVisibility
	{
		get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
		set => SetValue(ObsoleteTextVisibilityProperty, value);
	}
	public Visibility VisibilityVerticalMenu
	{
		get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
		set => SetValue(VisibilityVerticalMenuProperty, value);
	}
	public Visibility VisibilityHorizontalMenu
	{
		get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
		set => SetValue(VisibilityHorizontalMenuProperty, value);
	}

	/// <summary>
	/// InitializeComponent must run before the control's named markup elements exist.
	/// </summary>
	public SideImageWithTextLayout() => InitializeComponent();
}
