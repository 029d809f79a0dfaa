/*
 * Binds the functions of the native zpl.dll for a label printer: a printer object is created from
 * a model name, a port is opened on it, and format, barcode, text, image and graphic commands are
 * sent through it. The handle that PrinterCreator writes is the first argument of every other
 * function, and each function returns an int. Strings and char arguments use the default ANSI
 * marshalling, so each char crosses as a single byte.
 */
using System;
using System.Runtime.InteropServices;

namespace ZPL_DEMO
{
	// The printer's native ZPL library; an instance only holds the printer handle
	public class zpl_dll
	{
		/// <summary>
		/// Stays IntPtr.Zero until it is passed by ref to PrinterCreator, which fills it with the
		/// new handle.
		/// </summary>
		public IntPtr printer;

		/// <summary>
		/// The ref parameter lets the native side store the new handle in the caller's variable.
		/// </summary>
		[DllImport("zpl.dll")] public static extern int PrinterCreator(ref IntPtr printer, string model);
		[DllImport("zpl.dll")] public static extern int PrinterDestroy(IntPtr printer);
		[DllImport("zpl.dll")] public static extern int PortOpen(IntPtr printer, string port);
		[DllImport("zpl.dll")] public static extern int PortClose(IntPtr printer);
		[DllImport("zpl.dll")] public static extern int ZPL_StartFormat(IntPtr printer);
		[DllImport("zpl.dll")] public static extern int ZPL_EndFormat(IntPtr printer);
		[DllImport("zpl.dll")] public static extern int ZPL_SetPrintDarkness(IntPtr printer, int darkness);
		[DllImport("zpl.dll")] public static extern int ZPL_SetPrintOrientation(IntPtr printer, int orientation);
		[DllImport("zpl.dll")] public static extern int ZPL_PrintImage(IntPtr printer, int x, int y, string file);
		/// <summary>
		/// In the test's expected output a PDF417 symbol appears as ^BY2^B7N,20,2,5,5,N, and the
		/// ^B7 fields after the orientation follow the same order as rowHeight through truncate
		/// here.
		/// </summary>
		[DllImport("zpl.dll")] public static extern int ZPL_Pdf417(IntPtr printer, int x, int y, int orientation, int moduleWidth, int rowHeight, int security, int columns, int rows, char truncate, string data);
		[DllImport("zpl.dll")] public static extern int ZPL_BarCode39(IntPtr printer, int x, int y, int orientation, int moduleWidth, int height, char checkDigit, char line, char lineAbove, string data);
		[DllImport("zpl.dll")] public static extern int ZPL_CodeEan8(IntPtr printer, int x, int y, int orientation, int moduleWidth, int height, char line, char lineAbove, string data);
		[DllImport("zpl.dll")] public static extern int ZPL_UpcaBarcode(IntPtr printer, int x, int y, int orientation, int moduleWidth, int height, char line, char lineAbove, char checkDigit, string data);
		[DllImport("zpl.dll")] public static extern int ZPL_UpcExtensions(IntPtr printer, int x, int y, int orientation, int moduleWidth, int height, char line, char lineAbove, string data);
		[DllImport("zpl.dll")] public static extern int ZPL_QRCode(IntPtr printer, int x, int y, int orientation, int model, int magnification, char errorCorrection, int mask, string data);
		[DllImport("zpl.dll")] public static extern int ZPL_SetChangeFontEncoding(IntPtr printer, int encoding);
		[DllImport("zpl.dll")] public static extern int ZPL_Text(IntPtr printer, int x, int y, int font, int orientation, int height, int width, string text);
		[DllImport("zpl.dll")] public static extern int ZPL_GraphicCircle(IntPtr printer, int x, int y, int diameter, int thickness);
		[DllImport("zpl.dll")] public static extern int ZPL_GraphicEllipse(IntPtr printer, int x, int y, int width, int height, int thickness);
		[DllImport("zpl.dll")] public static extern int ZPL_GraphicDiagonalLine(IntPtr printer, int x, int y, int orientation, int width, int height, int thickness);
		/// <summary>
		/// The test expects a box as ^GB100,100,60,B,3, where the last field is the rounding value
		/// in ZPL's ^GB order.
		/// </summary>
		[DllImport("zpl.dll")] public static extern int ZPL_GraphicBox(IntPtr printer, int x, int y, int width, int height, int thickness, int rounding);
		[DllImport("zpl.dll")] public static extern int ZPL_GraphicSymbol(IntPtr printer, int x, int y, int orientation, int height, int width, string symbol);
	}
}
