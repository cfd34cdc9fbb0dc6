/*
 * Declares a WPF window with a bindable EndType property and a user control; both only load their
 * XAML when constructed.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using BrideTor.Revit.FramingExtensions4D.FramingJoins;
using Autodesk.Revit.DB;

namespace BrideTor.Revit.FramingExtensions4D.Forms;

/// <summary>
/// Interaction logic for UserControl1.xaml
/// </summary>
public partial class UserControl1 : Window , INotifyPropertyChanged
{
    FrameEndType _endType = FrameEndType._0Y2X;
    /// <summary>
    /// Raises PropertyChanged on every set, even when the value is unchanged.
    /// </summary>
    public FrameEndType EndType { get => _endType; set
        {
            _endType = value;
            RaisePropertyChanged(nameof(EndType));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    protected void RaisePropertyChanged(string propertyName)
    {
        // Copying the delegate first means a subscriber removed after the null check cannot make
        // the call fail.
        PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null)
        {
            var e = new PropertyChangedEventArgs(propertyName);
            handler(this, e);
        }
    }

    public UserControl1()
    {
        this.InitializeComponent();
    }
}
public partial class UserControl2 : UserControl
{
    public UserControl2()
    {
        this.InitializeComponent();
    }
}
