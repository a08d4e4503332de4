/*
 * Installs the EZFontResolver singleton as PdfSharp's global font resolver and registers the
 * embedded font resource, only on the first Init call.
 */
namespace Hmi.Units.Component.ExportScreen
{
	/// <summary>
	/// 字体
	/// </summary>
	public static class PdfFontCaller
	{
		private static bool IsInited;

		public static void Init()
		{
			if (!PdfFontCaller.IsInited)
			{
				EZFontResolver ezfontResolver = EZFontResolver.Get;
				PdfSharp.Fonts.GlobalFontSettings.FontResolver = ezfontResolver;
				ezfontResolver.AddFont("原版宋体", PdfSharp.Drawing.XFontStyle.Regular, Hmi.Units.Component.Properties.Resources.原版宋体);
				PdfFontCaller.IsInited = true;
			}
		}
	}
}
