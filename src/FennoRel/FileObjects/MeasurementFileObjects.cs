/*
 * Declares a change callback, a pre-removal callback whose ref flag the handler can set to abort,
 * and the conversion kinds.
 */
namespace FennoRel.FileObjects
{
	public delegate void ChangeNotifier();

	public delegate void BeforeRemoveNotifier(object node, ref bool AbortOperation);

	#region Enums
	public enum ConversionType { Formula, TableNumeric, TableVerbal, FormulaAndTableNumeric, FormulaAndTableVerbal };
	#endregion
}
