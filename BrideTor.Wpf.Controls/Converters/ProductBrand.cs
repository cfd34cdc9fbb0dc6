/*
 * Brand categories, with None first as the enum's zero default.
 */
namespace BrideTor.Wpf.Controls.Converters;

public enum ProductBrand
{
	None,
	ModelingAndDesign,
	DraftingAndDocumentation,
	DesignDataAndExchange,
	Platforms
}
