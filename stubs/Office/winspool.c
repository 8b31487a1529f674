/* Stand-in for winspool.drv (GetDefaultPrinter, SetDefaultPrinter) and user32.dll (SendNotifyMessage) as
 * PrinterControl calls them, for Mono on Linux: the default printer is the CUPS default destination of the
 * user (lpoptions), and a printer is named by its CUPS description (printer-info, what Windows shows as the
 * printer's name) or its queue name. Built to libwinspool-cups.so; Belmevel.Office.dll.config maps the two
 * DLL names to it. Needs libcups2 (and a running cupsd with the printers). */
#include <string.h>

typedef struct { char *name, *value; } cups_option_t;
typedef struct { char *name, *instance; int is_default, num_options; cups_option_t *options; } cups_dest_t;
int cupsGetDests(cups_dest_t **dests);
int cupsSetDests2(void *http, int num_dests, cups_dest_t *dests);
void cupsFreeDests(int num_dests, cups_dest_t *dests);
const char *cupsGetOption(const char *name, int num_options, cups_option_t *options);

static const char *PrinterName(cups_dest_t *dest)
{
	const char *info = cupsGetOption("printer-info", dest->num_options, dest->options);
	return info && *info ? info : dest->name;
}

int GetDefaultPrinter(char *buffer, int *bufSize)
{
	cups_dest_t *dests;
	int count = cupsGetDests(&dests), found = 0, i;
	for (i = 0; i < count && !found; i++)
		if (dests[i].is_default && !dests[i].instance)
		{
			const char *name = PrinterName(&dests[i]);
			found = (int)strlen(name) + 1 <= *bufSize;
			if (found)
				strcpy(buffer, name);
			*bufSize = (int)strlen(name) + 1;
		}
	cupsFreeDests(count, dests);
	return found;
}

int SetDefaultPrinter(const char *printerName)
{
	cups_dest_t *dests;
	int count = cupsGetDests(&dests), target = -1, i;
	for (i = 0; i < count; i++)
		if (!dests[i].instance && (!strcmp(dests[i].name, printerName) || !strcmp(PrinterName(&dests[i]), printerName)))
			target = i;
	for (i = 0; i < count && target >= 0; i++)
		dests[i].is_default = i == target;
	int done = target >= 0 && cupsSetDests2(0, count, dests) == 0;
	cupsFreeDests(count, dests);
	return done;
}

/* CUPS programs read the default destination for each job, so there is no one to tell. */
int SendNotifyMessage(unsigned int hWnd, unsigned int message, int param1, int param2)
{
	return 1;
}
