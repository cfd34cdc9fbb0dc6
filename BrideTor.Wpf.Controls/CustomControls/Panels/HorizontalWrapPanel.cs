/*
 * Choices for a panel's scroll axis and for where spacing goes around its items.
 */
namespace BrideTor.Wpf.Controls.CustomControls.Panels;

public enum ScrollDirection { Vertical, Horizontal }
public enum SpacingMode { None, Uniform, BetweenItemsOnly, StartAndEndOnly }
