/* Stand-in for the native search dialog (CATAfrSearchDlg) that owns CommandSearchDialog's dialog, a piece of the host
 * that isn't rebuilt here: its import CommandSelected, which prints the header id of the line that was clicked.
 * Built beside examples/SearchDialog as libAfrSearchDlgNative.so (AfrSearchDlgNative.dll on Windows). */
#include <stdint.h>
#include <stdio.h>

/* the header id comes as UTF-16 (LPWStr) and is printed as UTF-8 */
void CommandSelected(void *dialog, const uint16_t *headerId)
{
	printf("command selected: ");
	for (; *headerId; headerId++)
	{
		uint32_t c = *headerId;
		if (c >= 0xD800 && c < 0xDC00 && headerId[1] >= 0xDC00 && headerId[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++headerId - 0xDC00);
		if (c < 0x80)
			putchar(c);
		else if (c < 0x800)
			printf("%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
		else if (c < 0x10000)
			printf("%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
		else
			printf("%c%c%c%c", 0xF0 | c >> 18, 0x80 | (c >> 12 & 0x3F), 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
	}
	printf("\n");
	fflush(stdout);
}
