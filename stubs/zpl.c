/* Stand-in for the printer's native ZPL library zpl.dll: each call writes its ZPL command,
   one a line, to the file $ZPL_PORT_DIR/<address> that stands in for the printer. 0 is success. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { FILE *port; } printer;

/* ZPL's orientation letter for 0, 1, 2, 3 */
#define TURN(o) "NRIB"[(o) & 3]

/* Writes one line; non-zero when no port is open */
static int put(printer *p, const char *format, ...)
{
	va_list args;
	if (!p->port)
		return 1;
	va_start(args, format);
	vfprintf(p->port, format, args);
	va_end(args);
	fputc('\n', p->port);
	return 0;
}

int PrinterCreator(printer **p, const char *model)
{
	if (!model || !*model)
		return 1;
	*p = calloc(1, sizeof **p);
	return !*p;
}

int PrinterDestroy(printer *p) { free(p); return 0; }

int PortOpen(printer *p, const char *port)
{
	const char *dir = getenv("ZPL_PORT_DIR");
	char path[4096];
	if (strncmp(port, "BT,", 3) || !port[3] || !dir)
		return 1;
	snprintf(path, sizeof path, "%s/%s", dir, port + 3);
	p->port = fopen(path, "w");
	return !p->port;
}

int PortClose(printer *p)
{
	if (!p->port)
		return 1;
	fclose(p->port);
	p->port = NULL;
	return 0;
}

int ZPL_StartFormat(printer *p) { return put(p, "^XA"); }
int ZPL_EndFormat(printer *p) { return put(p, "^XZ"); }
int ZPL_SetPrintDarkness(printer *p, int darkness) { return put(p, "~SD%02d", darkness); }
int ZPL_SetPrintOrientation(printer *p, int orientation) { return put(p, "^PO%c", orientation ? 'I' : 'N'); }
int ZPL_SetChangeFontEncoding(printer *p, int encoding) { return put(p, "^CI%d", encoding); }

/* The handheld's file system is the folder $ZPL_ROOT (unset: the current folder) */
int ZPL_PrintImage(printer *p, int x, int y, const char *file)
{
	const char *root = getenv("ZPL_ROOT");
	char path[4096], name[256], *c;
	long size;
	int byte;
	FILE *f;
	if (!p->port)
		return 1;
	snprintf(path, sizeof path, "%s/%s", root ? root : ".", file);
	for (c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	snprintf(name, sizeof name, "%s", strrchr(path, '/') + 1);
	if ((c = strrchr(name, '.')))
		*c = 0;
	if (!(f = fopen(path, "rb")))
		return 1;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	rewind(f);
	fprintf(p->port, "~DYR:%s,A,B,%ld,0,", name, size);
	while ((byte = fgetc(f)) != EOF)
		fprintf(p->port, "%02X", byte);
	fclose(f);
	return put(p, "^FO%d,%d^IMR:%s.BMP^FS", x, y, name);
}

int ZPL_Pdf417(printer *p, int x, int y, int o, int w, int rowHeight, int security, int columns, int rows, char truncate, const char *data)
{
	return put(p, "^FO%d,%d^BY%d^B7%c,%d,%d,%d,%d,%c^FD%s^FS", x, y, w, TURN(o), rowHeight, security, columns, rows, truncate, data);
}

int ZPL_BarCode39(printer *p, int x, int y, int o, int w, int h, char checkDigit, char line, char lineAbove, const char *data)
{
	return put(p, "^FO%d,%d^BY%d^B3%c,%c,%d,%c,%c^FD%s^FS", x, y, w, TURN(o), checkDigit, h, line, lineAbove, data);
}

int ZPL_CodeEan8(printer *p, int x, int y, int o, int w, int h, char line, char lineAbove, const char *data)
{
	return put(p, "^FO%d,%d^BY%d^B8%c,%d,%c,%c^FD%s^FS", x, y, w, TURN(o), h, line, lineAbove, data);
}

int ZPL_UpcaBarcode(printer *p, int x, int y, int o, int w, int h, char line, char lineAbove, char checkDigit, const char *data)
{
	return put(p, "^FO%d,%d^BY%d^BU%c,%d,%c,%c,%c^FD%s^FS", x, y, w, TURN(o), h, line, lineAbove, checkDigit, data);
}

int ZPL_UpcExtensions(printer *p, int x, int y, int o, int w, int h, char line, char lineAbove, const char *data)
{
	return put(p, "^FO%d,%d^BY%d^BS%c,%d,%c,%c^FD%s^FS", x, y, w, TURN(o), h, line, lineAbove, data);
}

int ZPL_QRCode(printer *p, int x, int y, int o, int model, int magnification, char errorCorrection, int mask, const char *data)
{
	return put(p, "^FO%d,%d^BQ%c,%d,%d,%c,%d^FD%cA,%s^FS", x, y, TURN(o), model, magnification, errorCorrection, mask, errorCorrection, data);
}

/* Font numbers 0-9 are ZPL's fonts 0-9, 10-35 are A-Z */
int ZPL_Text(printer *p, int x, int y, int font, int o, int h, int w, const char *text)
{
	return put(p, "^FO%d,%d^A%c%c,%d,%d^FD%s^FS", x, y, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[font % 36], TURN(o), h, w, text);
}

int ZPL_GraphicCircle(printer *p, int x, int y, int diameter, int thickness)
{
	return put(p, "^FO%d,%d^GC%d,%d,B^FS", x, y, diameter, thickness);
}

int ZPL_GraphicEllipse(printer *p, int x, int y, int width, int height, int thickness)
{
	return put(p, "^FO%d,%d^GE%d,%d,%d,B^FS", x, y, width, height, thickness);
}

int ZPL_GraphicDiagonalLine(printer *p, int x, int y, int orientation, int width, int height, int thickness)
{
	return put(p, "^FO%d,%d^GD%d,%d,%d,B,%c^FS", x, y, width, height, thickness, orientation);
}

int ZPL_GraphicBox(printer *p, int x, int y, int width, int height, int thickness, int rounding)
{
	return put(p, "^FO%d,%d^GB%d,%d,%d,B,%d^FS", x, y, width, height, thickness, rounding);
}

int ZPL_GraphicSymbol(printer *p, int x, int y, int o, int height, int width, const char *symbol)
{
	return put(p, "^FO%d,%d^GS%c,%d,%d^FD%s^FS", x, y, TURN(o), height, width, symbol);
}
