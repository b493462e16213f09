/*
 * Base for cell style appliers that keep an optional Styles owner in Parent, which the
 * parameterless constructor leaves null.
 */
namespace Alritec.Framework.Plugin.Core.ExcelXml
{
    public abstract partial class CellSettingsApplier
    {
		internal Styles Parent;

		internal CellSettingsApplier()
		{
		}
		
		internal CellSettingsApplier(Styles parent)
		{
			this.Parent = parent;
		}
		
		/// <summary>
		/// Virtual, so subclasses can supply their owning workbook; this base version returns null.
		/// </summary>
		internal virtual ExcelXmlWorkbook GetParentBook()
		{
			return null;
		}

		internal object GetCellStyleProperty(CellSettingsApplier.StylePropertyAccessor getDelegate)
		{
			return null;
		}

		internal void SetCellStyleProperty(CellSettingsApplier.StylePropertyAccessor setDelegate)
		{
		}
	}
}
