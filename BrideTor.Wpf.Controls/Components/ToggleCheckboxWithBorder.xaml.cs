/*
 * User control that pairs a caption with a checked state. IsChecked binds two-way by default, so a
 * plain binding pushes user toggles back to the source without stating a mode.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrideTor.Wpf.Controls.Components;

public partial class ToggleCheckboxWithBorder : UserControl
{
	public static readonly DependencyProperty TextProperty =
		DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));

	/// <summary>
	/// With BindsTwoWayByDefault, {Binding Foo} on IsChecked behaves like Mode=TwoWay.
	/// </summary>
	public static readonly DependencyProperty IsCheckedProperty =
		DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}
	public bool IsChecked
	{
		get => (bool)GetValue(IsCheckedProperty);
		set => SetValue(IsCheckedProperty, value);
	}

	public ToggleCheckboxWithBorder() => InitializeComponent();
}
