/*
 * Declares a three-member enum of extraction modes, nested in the dialog class.
 */
using DevComponents.DotNetBar;

namespace AutoMate
{
	public partial class DlgRuleProperties : OfficeForm
	{
		public enum ExtractType
		{
			/// <summary>
			/// First member, so it is 0 and the default value.
			/// </summary>
			rpExtractNone,
			rpSmartExtract,
			rpFavoritesExtract
		}
	}
}
